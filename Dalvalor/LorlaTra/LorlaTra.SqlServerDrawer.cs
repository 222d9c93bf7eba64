/*
 * Draws one line of SQL Server text for the editor, with syntax colouring, whitespace markers and
 * bracket highlighting. DrawSqlServerLine first works out from earlier document lines whether this
 * line begins inside a block comment. It then has the tokenizer split the text and walks the
 * tokens left to right, tracking comment and quote state. Each token is split on the configured
 * delimiters: words are coloured by category, each delimiter character is drawn on its own, and a
 * float x offset grows by measured widths. Bracket highlighting reads and writes the class's
 * openBracket and closeBracket fields through FindMatchingForward and FindMatchingBackward, so a
 * partner found while drawing the caret's line is used when later brackets are drawn.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Microsoft.Win32;

namespace Dalvalor.LorlaTra{
	/// <summary>
	/// The CALVITIA Editor. 
	/// </summary>
	/// <seealso cref="System.Windows.Forms.UserControl" />
	/// <seealso cref="System.ICloneable" />
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, System.ICloneable{

		/// <summary>
		/// Renders text as line lineNumber, a 1-based index: earlier lines are read as
		/// document.Lines[line - 1]. Drawing is at vertical position y, and the horizontal offset
		/// `left` starts at 0 and is cast to int for every DrawString call. Widths come from
		/// MeasureString with the same format, so consecutive pieces abut. An empty text draws only
		/// the trailing line marker.
		/// </summary>
		private void DrawSqlServerLine(System.Drawing.Graphics graphics, System.Drawing.Font font, System.Drawing.Color color, string text, int x, int y, int lineNumber){
		   StringFormat format = StringFormat.GenericTypographic;
           
           // Without MeasureTrailingSpaces, GDI+ measures a piece made only of spaces as zero
           // width, so the next piece would be drawn on top of it.
           format.FormatFlags = format.FormatFlags | StringFormatFlags.MeasureTrailingSpaces;
           float left = 0f;
           string piece = "";
           Font keywordFont = null;
           SizeF size = new SizeF();
           // Every character of this string acts as a separator for String.Split below. Each
           // separator is later drawn as its own one-character piece.
           string delimiters = Defaults.Default.Delimiters;
           char[] delimiterChars = delimiters.ToCharArray();
           string[] words = null;
           string[] tokens = null;
           int position = 0;
           string plainText = "";
           string tokenText = "";
           bool inBlockComment = false;
           bool inLineComment = false;
           bool inQuote = false;
           // Three styled variants of the base font, one each for keywords, operators and
           // functions. They are created once per call and disposed after the token loop, before
           // the trailing marker is drawn.
           keywordFont = new Font(font.Name, font.Size, PlainFontStyle2);
           Font operatorFont = new Font(font.Name, font.Size, KeywordFontStyle);
           Font functionFont = new Font(font.Name, font.Size, StringFontStyle);
           // For empty text, the comment state and the token walk are skipped entirely and only
           // the trailing marker further down is drawn.
           if (text.Length != 0){
               int startLine = 0;
               int i = 0;
               int line = 0;
               int lastLine = 0;
               bool isMarker = false;

               if (lineNumber != 1){
                   // Assumes an open comment, then clears the flag when the list is empty, when no
                   // entry precedes this line, or when an intervening line contains the
                   // block-comment end marker.
                   tokenizer.SetSqlServerCaseSensitive(true);
                   
                   // SqlServerTokenList holds line numbers, cast to int. An empty list means the
                   // line starts outside a comment.
                   if (tokenizer.SqlServerTokenList.Count > 0){
                       startLine = 0;
                       
                       // Finds the first entry, in list order, whose line number is at or past
                       // lineNumber. For example, with entries [3, 10] and lineNumber 7, entry 3
                       // is skipped and entry 10 stops the search at i = 1.
                       for (i = 0; i <= (tokenizer.SqlServerTokenList.Count -1); i++){
                           startLine = (int)(tokenizer.SqlServerTokenList[i]);
                           
                           if (startLine >= lineNumber){
                               // The first entry is already at or past this line, so no recorded
                               // line precedes it and the flag is cleared.
                               if (i == 0){
                                   tokenizer.SetSqlServerCaseSensitive(false);
                                   break;
                               }else{
                                   for (line = (int)(tokenizer.SqlServerTokenList[i - 1]); line <= (lineNumber -1); line++){
                                       if (document.Lines[line - 1].ToString().IndexOf(tokenizer.SqlServerBlockCommentEnd()) != -1){
                                           tokenizer.SetSqlServerCaseSensitive(false);
                                           break;
                                       }
                                   }
                                   // Only the first qualifying entry is examined; the outer loop
                                   // stops here whether or not an end marker was found.
                                   break;
                               }
                           }
                       }

                       if (lineNumber >= (int)(tokenizer.SqlServerTokenList[tokenizer.SqlServerTokenList.Count - 1])){
                           
                           for (lastLine = (int)(tokenizer.SqlServerTokenList[tokenizer.SqlServerTokenList.Count - 1]); lastLine <= (lineNumber -1); lastLine++){
                               if (document.Lines[lastLine - 1].ToString().IndexOf(tokenizer.SqlServerBlockCommentEnd()) != -1){
                                   tokenizer.SetSqlServerCaseSensitive(false);
                                   break;
                               }
                           }
                       }
                       
                   }else{
                       // No recorded lines, so the line starts outside a block comment.
                       tokenizer.SetSqlServerCaseSensitive(false);
                   }
               }else{
                   tokenizer.SetSqlServerCaseSensitive(false);
               }
               
               // The tokenizer splits the raw text. The delimiter tokens it returns are compared
               // whole against the comment and quote markers below. Column positions for bracket
               // matching are rebuilt by summing token lengths, so they add up to columns in text.
               tokens = tokenizer.TokenizeSqlServer(text);
               left = 0f;
               
               isMarker = false;
               
               // A line found to begin inside an open block comment starts the walk in comment
               // state, so its leading text is drawn in the comment colour.
               if (tokenizer.SqlServerCaseSensitive() == true){
                   inBlockComment = true;
               }
               
               // isMarker marks the four delimiter tokens. Marker tokens never take the keyword
               // path and are drawn by the comment or quote branches below.
               for (int tokenIndex = 0; tokenIndex <= (tokens.Length -1); tokenIndex++){
                   
                   // A line-comment marker opens a comment only outside block comments and quotes.
                   // inLineComment is local and never cleared, so it lasts to the end of this line
                   // only.
                   if (tokens[tokenIndex] == tokenizer.SqlServerLineComment()){
                       if (inBlockComment == false && inQuote == false){
                           inLineComment = true;
                       }
                       
                       isMarker = true;
                   }else if (tokens[tokenIndex] == tokenizer.SqlServerBlockCommentStart()){
                       // A block-comment start inside a line comment or a quote is ignored as
                       // syntax but is still treated as a marker token.
                       if (inLineComment == false && inQuote == false){
                           inBlockComment = true;
                       }
                       
                       isMarker = true;
                   }else if (tokens[tokenIndex] == tokenizer.SqlServerBlockCommentEnd()){
                       // The end marker closes a block comment unconditionally, even when no block
                       // comment was open.
                       inBlockComment = false;
                       isMarker = true;
                   }else if (tokens[tokenIndex] == tokenizer.SqlServerCharQuote()){
                       // Quote marks toggle quoted state only outside comments. A quote character
                       // inside a comment stays part of the comment text.
                       if (inBlockComment == false && inLineComment == false){
                           if (inQuote == false){
                               inQuote = true;
                           }else{
                               inQuote = false;
                           }
                       }
                       
                       isMarker = true;
                   }else{
                       // Any other token is ordinary content and is coloured by the current state.
                       isMarker = false;
                   }
                   
                   // position counts characters consumed within the current token. Together with
                   // the lengths of earlier tokens, it gives the column that bracket matching
                   // compares with caretColumn.
                   position = 0;
                   
                   // Plain code: not in a comment or quote and not a marker token. Words are
                   // coloured by keyword, operator or function category.
                   if (inBlockComment == false && inLineComment == false && inQuote == false && isMarker == false){
                       plainText = tokens[tokenIndex];
                       // Split leaves one separator between consecutive words, so after each word
                       // the character at position is a delimiter. For example, if space is a
                       // delimiter, "ab cd" gives ["ab","cd"]: "ab" advances position to 2, the
                       // space at index 2 is drawn as a marker and position becomes 3, then "cd"
                       // brings it to 5, which ends the loop.
                       words = plainText.Split(delimiterChars);
                       
                       for (int wordIndex = 0; wordIndex <= (words.Length -1); wordIndex++){
                           // Adjacent delimiters produce empty strings. These draw nothing, but
                           // the delimiter that follows is still drawn. For example, "a  b" splits
                           // into ["a","","b"].
                           if (words[wordIndex] != ""){
                               piece = words[wordIndex];
                               // The category tests run in this order, so a word that is both a
                               // keyword and a function gets keyword styling. Each category uses
                               // its own pairing of font and colour from the fonts built above.
                               if (tokenizer.IsSqlServerKeyword(piece) == true){
                                   graphics.DrawString(piece, keywordFont, new SolidBrush(KeywordColor2), (int)left, y, format);
                                   size = graphics.MeasureString(piece, keywordFont, System.Drawing.Point.Empty, format);
                               }else if (tokenizer.IsSqlServerOperator(piece) == true){
                                   graphics.DrawString(piece, operatorFont, new SolidBrush(StringColor), (int)left, y, format);
                                   size = graphics.MeasureString(piece, operatorFont, System.Drawing.Point.Empty, format);
                               }else if (tokenizer.IsSqlServerFunction(piece) == true){
                                   graphics.DrawString(piece, functionFont, new SolidBrush(CommentColor2), (int)left, y, format);
                                   size = graphics.MeasureString(piece, functionFont, System.Drawing.Point.Empty, format);
                               }else{
                                   graphics.DrawString(piece, font, new SolidBrush(color), (int)left, y, format);
                                   size = graphics.MeasureString(piece, font, System.Drawing.Point.Empty, format);
                               }
                               // The measured width of the word is added so the next piece starts
                               // right after it.
                               left = left + size.Width;
                               position = position + words[wordIndex].Length;
                           }
                           
                           // The last word has no delimiter after it, so the loop stops once the
                           // whole token is consumed and no Substring is taken past the end.
                           if (position >= plainText.Length){
                               break;
                           }
                           
                           // The single delimiter character following the word is drawn separately
                           // so that whitespace can be shown as a visible marker.
                           piece = plainText.Substring(position, 1);

                           // A full-width ideographic space is drawn as ideographicSpaceMarker in
                           // its own colour rather than left blank.
                           if ((piece == "　")){
                               graphics.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)left, y, format);
                           }else if ((piece == "\t")){
                               // Tabs are drawn as tabMarker in an italic font 4 points smaller
                               // than the document font, centred vertically in the label height.
                               using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                               using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                   graphics.DrawString(tabMarker, tf, tb, (int)left, y + (document.LabelHeight - keywordFont.Height) / 2, format);
                           }else if ((piece == " ")){
                               // Spaces are drawn as spaceMarker, raised by a quarter of the label
                               // height.
                               graphics.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)left, (y - document.LabelHeight/4), format);
                           }else if ((piece == "(") || (piece == "{") || (piece == "[") || (piece == "<")){
                               // Opening bracket. When this bracket sits at the caret, it is boxed
                               // and its match is looked up. A second check then boxes it as the
                               // partner of a bracket at the caret.
                               if (lineNumber == caretLine){
                                   int tokenStart = 0;
                                   // Sums the lengths of all earlier tokens, so that tokenStart +
                                   // position is this character's 0-based column in text.
                                   for (int k = 0; k <= (tokenIndex - 1); k++){
                                       tokenStart = tokenStart + tokens[k].Length;
                                   }
                                   if ((tokenStart + position) == caretColumn){
                                       // The box is one character wide by MeasureTextWidth and one
                                       // document font height tall. It is painted before the
                                       // bracket glyph so the glyph stays on top.
                                       graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                       graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                       // The out arguments store the search result in the class
                                       // fields openBracketLine and openBracketColumn. These
                                       // fields persist after this call and are read by the
                                       // partner checks on this and later lines.
                                       this.FindMatchingForward(piece, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                   }
                               }

                               // Partner check: it requires caretColumn to equal openBracketLine
                               // and caretLine to equal openBracketColumn, as stored by
                               // FindMatchingForward.
                               if (caretColumn == openBracketLine && caretLine == openBracketColumn){
                                   int tokenStart = 0;
                                   for (int k = 0; k <= (tokenIndex - 1); k++){
                                       tokenStart = tokenStart + tokens[k].Length;
                                   }
                                   
                                   if ((tokenStart + position) == closeBracketLine && lineNumber == closeBracketColumn){
                                       // If the character at caretColumn on the caret line is a
                                       // closing bracket, this opening bracket is boxed. When
                                       // Substring throws, for example because the caret is at the
                                       // end of the line, the exception is ignored and no box is
                                       // drawn.
                                       try{
                                           if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) =="}") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")){
                                               graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                               graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           }
                                       }catch 
{ }
                                   }
                               }
                               
                               // The bracket itself is drawn in the plain colour, after any box.
                               graphics.DrawString(piece, font, new SolidBrush(color), (int)left, y, format);
                           }else if ((piece == ")") || (piece == "}") || (piece == "]") || (piece == ">")){
                               // Closing bracket: the mirror of the opening case. It uses
                               // FindMatchingBackward and the closeBracketLine and
                               // closeBracketColumn fields.
                               if (lineNumber == caretLine){
                                   int tokenStart = 0;
                                   
                                   for (int k = 0; k <= (tokenIndex - 1); k++){
                                       tokenStart = tokenStart + tokens[k].Length;
                                   }
                                   
                                   if ((tokenStart + position) == caretColumn){
                                       graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                       graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                       // The out arguments write closeBracketLine and
                                       // closeBracketColumn, which the partner checks read.
                                       this.FindMatchingBackward(piece, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                   }
                               }

                               // Partner check for a closing bracket: caretColumn must equal
                               // closeBracketLine and caretLine must equal closeBracketColumn.
                               if (caretColumn == closeBracketLine && caretLine == closeBracketColumn){
                                   int tokenStart = 0;

                                   for (int k = 0; k <= (tokenIndex - 1); k++){
                                       tokenStart = tokenStart + tokens[k].Length;
                                   }
                                   // This character's column and line must equal openBracketLine
                                   // and openBracketColumn, and the caret character must be an
                                   // opening bracket. Any exception from the Substring lookup is
                                   // ignored.
                                   if ((tokenStart + position) == openBracketLine && lineNumber == openBracketColumn){
                                       try{
                                           if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")){
                                               graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                               graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           }
                                       }catch 
{ }
                                   }
                               }
                               
                               graphics.DrawString(piece, font, new SolidBrush(color), (int)left, y, format);
                           }else{
                               graphics.DrawString(piece, font, new SolidBrush(color), (int)left, y, format);
                           }
                           // Width is measured on the tab-expanded piece, so a tab advances by its
                           // expanded width rather than by the narrow marker glyph.
                           size = graphics.MeasureString(this.ExpandTabs(piece), font, System.Drawing.Point.Empty, format);
                           left = left + size.Width;
                           // Each delimiter is exactly one character, so position moves by one.
                           position = position + 1;
                       }
                   }else{
                       // Comment text and comment marker tokens, excluding quotes, are drawn
                       // entirely in OperatorColor, with no keyword lookup. This includes a
                       // block-comment end token, because it reaches this branch through isMarker.
                       if (inQuote == false && tokens[tokenIndex] != tokenizer.SqlServerCharQuote()){
                           tokenText = tokens[tokenIndex];
                           words = tokenText.Split(delimiterChars);
                           
                           for (int wordIndex = 0; wordIndex <= (words.Length -1); wordIndex++){
                               if (words[wordIndex] != ""){
                                   piece = words[wordIndex];
                                   // The same word-then-delimiter walk as the plain branch, but
                                   // every word gets one colour.
                                   graphics.DrawString(piece, font, new SolidBrush(OperatorColor), (int)left, y, format);
                                   size = graphics.MeasureString(piece, font, System.Drawing.Point.Empty, format);
                                   left = left + size.Width;
                                   position = position + words[wordIndex].Length;
                               }
                               
                               if (position >= tokenText.Length){
                                   break;
                               }
                               
                               // Whitespace and bracket handling repeat the plain branch,
                               // including caret boxing and partner matching. Bracket glyphs are
                               // drawn in OperatorColor.
                               piece = tokenText.Substring(position, 1);
                               if ((piece == "　")){
                                   graphics.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)left, y, format);
                               }else if ((piece == "\t")){
								   using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
								   using (SolidBrush tb = new SolidBrush(tabMarkerColor))
								       graphics.DrawString(tabMarker, tf, tb, (int)left, y + (document.LabelHeight - keywordFont.Height) / 2, format);
                               }else if ((piece == " ")){
                                   graphics.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)left, (y - document.LabelHeight/4), format);
                               }else if ((piece == "(") || (piece == "{") || (piece == "[") || (piece == "<")){
                                   if (lineNumber == caretLine){
                                       int tokenStart = 0;
                                       for (int k = 0; k <= (tokenIndex - 1); k++){
                                           tokenStart = tokenStart + tokens[k].Length;
                                       }
                                       
                                       if ((tokenStart + position) == caretColumn){
                                           graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           this.FindMatchingForward(piece, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                       }
                                   }
                                   
                                   if (caretColumn == openBracketLine && caretLine == openBracketColumn){
                                       int tokenStart = 0;
                                       
                                       for (int k = 0; k <= (tokenIndex - 1); k++){
                                           tokenStart = tokenStart + tokens[k].Length;
                                       }
                                       if ((tokenStart + position) == closeBracketLine && lineNumber == closeBracketColumn){
                                           try{
                                               if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")){
                                                   graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                                   graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                               }
                                           }catch 
{ }
                                       }
                                   }
                                   
                                   // The bracket glyph takes the comment colour, after any box.
                                   graphics.DrawString(piece, font, new SolidBrush(OperatorColor), (int)left, y, format);
                               }else if ((piece == ")") || (piece == "}") || (piece == "]") || (piece == ">")){
                                   if (lineNumber == caretLine){
                                       int tokenStart = 0;
                                       for (int k = 0; k <= (tokenIndex - 1); k++){
                                           tokenStart = tokenStart + tokens[k].Length;
                                       }
                                       
                                       if ((tokenStart + position) == caretColumn){
                                           graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           this.FindMatchingBackward(piece, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                       }
                                   }
                                
                                   if (caretColumn == closeBracketLine && caretLine == closeBracketColumn){
                                       int tokenStart = 0;
                                       
                                       for (int k = 0; k <= (tokenIndex - 1); k++){
                                           tokenStart = tokenStart + tokens[k].Length;
                                       }
                                       if ((tokenStart + position) == openBracketLine && lineNumber == openBracketColumn){
                                           try{
                                               if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")){
                                                   graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                                   graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                               }
                                           }catch 
{ }
                                       }
                                   }
                                   
                                   // A closing bracket inside a comment is drawn in the comment
                                   // colour.
                                   graphics.DrawString(piece, font, new SolidBrush(OperatorColor), (int)left, y, format);
                               }else{
                                   graphics.DrawString(piece, font, new SolidBrush(OperatorColor), (int)left, y, format);
                               }
                               size = graphics.MeasureString(this.ExpandTabs(piece), font, System.Drawing.Point.Empty, format);
							   left = left + size.Width;
							   // The delimiter has been consumed, so the scan moves one character
							   // forward in the token.
							   position = position + 1;
						   }
					   }else{
						   // Quoted text and quote marks are drawn in IdentifierColor. This is the
						   // only remaining case once a comment or marker state is active.
						   tokenText = tokens[tokenIndex];
						   words = tokenText.Split(delimiterChars);
						   
						   for (int wordIndex = 0; wordIndex <= (words.Length -1); wordIndex++){  
							   if (words[wordIndex] != ""){
								   piece = words[wordIndex];
								   // Quoted words skip the keyword lookup, so keywords inside
								   // string literals are not highlighted.
								   graphics.DrawString(piece, font, new SolidBrush(IdentifierColor), (int)left, y, format);
								   size = graphics.MeasureString(piece, font, System.Drawing.Point.Empty, format);
								   left = left + size.Width;
								   position = position + words[wordIndex].Length;
							   }
							   
							   if (position >= tokenText.Length){
								   break;
							   }
							   
						       // Delimiters inside quotes still get whitespace markers and bracket
						       // boxing, the same as in the other two branches.
						       piece = tokenText.Substring(position, 1);
						       if ((piece == "　")){
							       graphics.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)left, y, format);
						       }else if ((piece == "\t")){
							       using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
							       using (SolidBrush tb = new SolidBrush(tabMarkerColor))
							           graphics.DrawString(tabMarker, tf, tb, (int)left, y + (document.LabelHeight - keywordFont.Height) / 2, format);
						       }else if ((piece == " ")){
                                   graphics.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)left, (y - document.LabelHeight/4), format);
						       }else if ((piece == "(") || (piece == "{") || (piece == "[") || (piece == "<")){
                                   if (lineNumber == caretLine){
                                       int tokenStart = 0;
                                       for (int k = 0; k <= (tokenIndex - 1); k++){
                                           tokenStart = tokenStart + tokens[k].Length;
                                       }
                                       if ((tokenStart + position) == caretColumn){
                                           graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           this.FindMatchingForward(piece, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                       }
                                   }

                                   if (caretColumn == openBracketLine && caretLine == openBracketColumn){
                                       int tokenStart = 0;
                                       for (int k = 0; k <= (tokenIndex - 1); k++){
                                           tokenStart = tokenStart + tokens[k].Length;
                                       }
                                       if ((tokenStart + position) == closeBracketLine && lineNumber == closeBracketColumn){
                                           try{
                                               if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")){
                                                   graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                                   graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                               }
                                           }catch 
{ }
                                       }
                                   }
                                   
                                   // A bracket inside quotes is drawn in the quote colour after
                                   // any box.
                                   graphics.DrawString(piece, font, new SolidBrush(IdentifierColor), (int)left, y, format);
						       }else if ((piece == ")") || (piece == "}") || (piece == "]") || (piece == ">")){
                                   if (lineNumber == caretLine){
                                       int tokenStart = 0;
                                       for (int k = 0; k <= (tokenIndex - 1); k++){
                                           tokenStart = tokenStart + tokens[k].Length;
                                       }
                                       if ((tokenStart + position) == caretColumn){
                                           graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                           this.FindMatchingBackward(piece, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                       }
                                   }

                                   if (caretColumn == closeBracketLine && caretLine == closeBracketColumn){
                                       int tokenStart = 0;
                                       for (int k = 0; k <= (tokenIndex - 1); k++){
                                           tokenStart = tokenStart + tokens[k].Length;
                                       }
                                       if ((tokenStart + position) == openBracketLine && lineNumber == openBracketColumn){
                                           try{
                                               if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")){
                                                   graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                                   graphics.DrawRectangle(new Pen(bracketBorderColor), (int)left, y, this.MeasureTextWidth(piece, 0), document.Font.Height);
                                               }
                                           }catch 
{ }
                                       }
                                   }
                                   
                                   // Closing brackets inside quotes also keep the quote colour.
                                   graphics.DrawString(piece, font, new SolidBrush(IdentifierColor), (int)left, y, format);
						       }else{
							       graphics.DrawString(piece, font, new SolidBrush(IdentifierColor), (int)left, y, format);
						       }
						       size = graphics.MeasureString(this.ExpandTabs(piece), font, System.Drawing.Point.Empty, format);
						       left = left + size.Width;
						       position = position + 1;
					       }
				       }
			       }
		       }
           }
           // The three styled fonts are disposed only after the token walk. The tab-marker offsets
           // above read keywordFont.Height, so it must stay alive until then.
           keywordFont.Dispose();
           operatorFont.Dispose();
           functionFont.Dispose();
           
           // The trailing marker goes 3 pixels past the line's text width from GetTextWidth and is
           // centred vertically in the label height. Which marker is drawn depends on whether
           // lineNumber equals document.LineCount.
           if (lineNumber != document.LineCount){
               // Every line except the one numbered document.LineCount gets OtherLineMarker, in an
               // italic font 4 points smaller than the document font.
               using (Font markerFont = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
               using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
                   graphics.DrawString(OtherLineMarker, markerFont, mb, (float)(this.GetTextWidth(text, lineNumber) + 3), y + (document.LabelHeight - markerFont.Height) / 2, format);
           }else{
               // The line equal to document.LineCount gets CurrentLineMarker, in a regular font 2
               // points smaller than the document font.
               using (Font currentMarkerFont = new Font(document.Font.Name, document.Font.Size - 2))
               using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
                   graphics.DrawString(CurrentLineMarker, currentMarkerFont, mb, (float)(this.GetTextWidth(text, lineNumber) + 3), y + (document.LabelHeight - currentMarkerFont.Height) / 2, format);
           }
        }
	}
}
