using System.Collections;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra
	{
		/// <summary>
		/// 元に戻す: restores the lines as they were before the last recorded edit and puts the
		/// caret where that edit began.
		/// </summary>
		private void Undo_Click()
		{
			EditHistory.Entry entry = editHistory.Undo(caretLine, caretColumn);
			if (entry == null)
			{
				return;
			}
			RestoreText(entry.Before, entry.Line, entry.Column);
		}

		/// <summary>
		/// やり直し: applies the undone edit again and puts the caret where it ended.
		/// </summary>
		private void Redo_Click()
		{
			EditHistory.Entry entry = editHistory.Redo();
			if (entry == null)
			{
				return;
			}
			RestoreText(entry.After, entry.AfterLine, entry.AfterColumn);
		}

		private void RestoreText(ArrayList lines, int line, int column)
		{
			if (hasSelection)
			{
				hasSelection = false;
				selectedLines.Clear();
			}
			document.SetLines(new ArrayList(lines));
			LayoutEditor(null, null);
			line = System.Math.Min(System.Math.Max(line, 1), document.LineCount);
			column = System.Math.Min(System.Math.Max(column, 0), document.Lines[line - 1].ToString().Length);
			JumpTo(line, column);
			isModified = !editHistory.AtSavePoint;
		}
	}
}
