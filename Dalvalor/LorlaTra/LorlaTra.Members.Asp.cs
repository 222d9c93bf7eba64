/*
 * Lets the JSP drawing code also draw ASP pages: every Page* member checks whether syntaxType is
 * ActiveServerPages and picks the ASP or the JSP tokenizer data. The choice is made on each call,
 * so changing syntaxType switches the drawing with no other state to reset. DrawJspLine reads only
 * these members where the two languages differ.
 */
namespace Dalvalor.LorlaTra
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public sealed partial class LorlaTra : UserControl, ICloneable
    {
        /// <summary>
        /// The ASP drawer. It is DrawJspLine, the JSP drawer: while the language is ASP the Page*
        /// members below give it the ASP lists and tests and the ASP colours.
        /// </summary>
        private void DrawAspLine(Graphics graphics, Font font, Color textColor, string lineText, int x, int y, int lineNumber)
        {
            this.DrawJspLine(graphics, font, textColor, lineText, x, y, lineNumber);
        }

        // The members DrawJspLine reads that differ between ASP and JSP.
        private bool IsAspPage { get { return this.syntaxType == Syntaxtype.ActiveServerPages; } }

        /// <summary>
        /// Both lists come from the same tokenizer object; only which of its lists is returned
        /// depends on the page type.
        /// </summary>
        private ArrayList PageTokenList { get { return this.IsAspPage ? this.tokenizer.AspTokenList : this.tokenizer.JspTokenList; } }
        private ArrayList PageSymbolList { get { return this.IsAspPage ? this.tokenizer.AspSymbolList : this.tokenizer.JspSymbolList; } }
        /// <summary>
        /// The setter writes only the flag of the current page type, so the other language's case
        /// setting is left as it was.
        /// </summary>
        private bool PageCaseSensitive() { return this.IsAspPage ? this.tokenizer.AspCaseSensitive() : this.tokenizer.JspCaseSensitive(); }
        private void SetPageCaseSensitive(bool value) { if (this.IsAspPage) { this.tokenizer.SetAspCaseSensitive(value); } else { this.tokenizer.SetJspCaseSensitive(value); } }
        private string PageScriptletStart() { return this.IsAspPage ? this.tokenizer.AspScriptletStart() : this.tokenizer.JspScriptletStart(); }
        private string PageScriptletEnd() { return this.IsAspPage ? this.tokenizer.AspScriptletEnd() : this.tokenizer.JspScriptletEnd(); }
        private string PageCommentStart() { return this.IsAspPage ? this.tokenizer.AspCommentStart() : this.tokenizer.JspCommentStart(); }
        private string PageCommentEnd() { return this.IsAspPage ? this.tokenizer.AspCommentEnd() : this.tokenizer.JspCommentEnd(); }
        private string PageCharQuote() { return this.IsAspPage ? this.tokenizer.AspCharQuote() : this.tokenizer.JspCharQuote(); }
        private string PageStringQuote() { return this.IsAspPage ? this.tokenizer.AspStringQuote() : this.tokenizer.JspStringQuote(); }
        /// <summary>
        /// Tokenizing goes through the ASP or JSP rules, so one line can split differently when
        /// syntaxType changes between paints.
        /// </summary>
        private string[] TokenizePage(string s) { return this.IsAspPage ? this.tokenizer.TokenizeAsp(s) : this.tokenizer.TokenizeJsp(s); }
        // ASP's block keywords take the place of JSP's directives.
        private bool IsPageDirective(string token) { return this.IsAspPage ? this.tokenizer.IsAspBlockKeyword(token) : this.tokenizer.IsJspDirective(token); }

        /// <summary>
        /// The colours are fixed pairs: a JSP directive is drawn in BorderColor and an ASP block
        /// keyword in KeywordColor4, and likewise for the five members below.
        /// </summary>
        private Color PageDirectiveColor { get { return this.IsAspPage ? this.KeywordColor4 : this.BorderColor; } }
        private Color PageKeywordColor { get { return this.IsAspPage ? this.markerColor : this.ShadowColor; } }
        private Color PageScriptColor { get { return this.IsAspPage ? this.TextColor : this.plainTextColor; } }
        private Color PageCommentColor { get { return this.IsAspPage ? this.CommentColor5 : this.markupColor; } }
        private Color PageTagColor { get { return this.IsAspPage ? this.FirstCategoryColor : this.numberColor; } }
        private Color PageAttributeColor { get { return this.IsAspPage ? this.SecondCategoryColor : this.stringColor; } }
    }
}
