using System.Collections;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// The undo log. Each entry keeps what the editor pushed (the text, the kind of edit: 0 typed
	/// character, 1 Delete, 2 Backspace, 3 new line, 4 block delete, 5 insert or indent, and the
	/// caret and scroll state before it) together with the document's lines before the edit; an
	/// undone entry also keeps the lines and caret after it, for redo.
	/// </summary>
	internal class EditHistory
	{
		internal class Entry
		{
			public string Text;
			public int Kind;
			public int Line;
			public int Column;
			public int Row;
			public int VerticalScroll;
			public int HorizontalScroll;
			public int LastColumn;
			public int TopLine;
			public ArrayList Before;
			public ArrayList After;
			public int AfterLine;
			public int AfterColumn;
		}

		private LineBuffer document;
		private ArrayList list = new ArrayList();
		private int position;
		private int savePoint;

		public EditHistory(LineBuffer document)
		{
			this.document = document;
		}

		/// <summary>
		/// Records an edit that is about to be made (a block delete, kind 4, once it is made); the
		/// entries that were undone are dropped.
		/// </summary>
		public void Record(string text, int kind, int line, int column, int row, int verticalScroll, int horizontalScroll, int lastColumn, int topLine)
		{
			list.RemoveRange(position, list.Count - position);
			if (savePoint > position)
			{
				savePoint = -1;
			}
			Entry entry = new Entry();
			entry.Text = text;
			entry.Kind = kind;
			entry.Line = line;
			entry.Column = column;
			entry.Row = row;
			entry.VerticalScroll = verticalScroll;
			entry.HorizontalScroll = horizontalScroll;
			entry.LastColumn = lastColumn;
			entry.TopLine = topLine;
			entry.Before = new ArrayList(document.Lines);
			if (kind == 4)
			{
				// A block delete is recorded after it is made, at the place it began: the lines
				// before it get the deleted text back there.
				string joined = entry.Before[line - 1].ToString();
				entry.Before.RemoveAt(line - 1);
				entry.Before.InsertRange(line - 1, (joined.Substring(0, column) + text.Replace("\r", "") + joined.Substring(column)).Split('\n'));
			}
			list.Add(entry);
			position = list.Count;
		}
		/// <summary>
		/// Records a line command (indent, comment, numbering) after it has changed the line: the
		/// lines before it are the current ones with the command taken back, kind 5 having put the
		/// text in at the column and kind 2 having taken it out before the column (kind 4 as Record).
		/// </summary>
		public void PushStrCmd(string text, int kind, int line, int column, int row, int verticalScroll, int horizontalScroll, int lastColumn, int topLine)
		{
			Record(text, kind, line, column, row, verticalScroll, horizontalScroll, lastColumn, topLine);
			ArrayList before = ((Entry)list[list.Count - 1]).Before;
			if (kind == 5)
			{
				before[line - 1] = before[line - 1].ToString().Remove(column, text.Length);
			}
			else if (kind == 2)
			{
				before[line - 1] = before[line - 1].ToString().Insert(column - 1, text);
			}
		}

		/// <summary>元に戻せる回数（記録の中の現在位置）</summary>
		public int CanUndo { get { return position; } }

		public ArrayList UnDoRedoList { get { return list; } }

		/// <summary>
		/// Steps back over the last entry; the current lines and caret are kept for redo.
		/// </summary>
		public Entry Undo(int caretLine, int caretColumn)
		{
			if (position == 0)
			{
				return null;
			}
			position--;
			Entry entry = (Entry)list[position];
			entry.After = new ArrayList(document.Lines);
			entry.AfterLine = caretLine;
			entry.AfterColumn = caretColumn;
			return entry;
		}

		public Entry Redo()
		{
			if (position >= list.Count)
			{
				return null;
			}
			Entry entry = (Entry)list[position];
			position++;
			return entry;
		}

		/// <summary>保存した時点の位置にいるかどうか</summary>
		public bool AtSavePoint { get { return position == savePoint; } }

		public void SaveUndoRedo()
		{
			savePoint = position;
		}

		public void Clear()
		{
			list.Clear();
			position = 0;
			savePoint = 0;
		}

		public void Init()
		{
			Clear();
		}
	}
}
