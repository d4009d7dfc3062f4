/*
 * Keeps a list of character positions where embedded objects such as images sit in an
 * ExRichTextBox, and adjusts those positions around edits. Each hook reads the owner's current
 * SelectionStart and SelectionLength before the text changes. It then removes positions inside the
 * text about to be deleted and shifts later positions by the number of characters removed or
 * inserted. GetEnumerator exposes the tracked positions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace P.Windows.Forms
{
  public class ExRichImageTrace
  {
    private ExRichTextBox FOwner;
    /// <summary>
    /// Holds boxed int positions in insertion order, not sorted.
    /// </summary>
    private ArrayList FPosition;
    
    public ExRichImageTrace(ExRichTextBox AOwner)
    {
      FOwner = AOwner;
      FPosition = new ArrayList();
    }

    public void BeforePaster()
    {
      if (FOwner.SelectionLength > 1)
        BeforeDelete();
      // Pastes the clipboard into a scratch RichTextBox to learn its length and where its objects
      // are. With the caret at 10 and a 3-character clipboard whose object is at index 2, an
      // existing position of 10 moves to 13 and 12 is added.
      RichTextBox ARichTextBox = new RichTextBox();
      ARichTextBox.Paste();
      for (int i = 0; i < FPosition.Count; i++)
      {
        if ((int)FPosition[i] >= FOwner.SelectionStart)
          FPosition[i] = (int)FPosition[i] + ARichTextBox.TextLength;
      }
      for (int i = 0; i < ARichTextBox.TextLength; i++)
      {
        ARichTextBox.Select(i, 1);
        if (ARichTextBox.SelectionType == RichTextBoxSelectionTypes.Object)
        {
          FPosition.Add(FOwner.SelectionStart + i);
        }
      }
    }

    public void AfterInsertImage()
    {
      // The caret sits just after the inserted object, so the object is one character before it.
      FPosition.Add(FOwner.SelectionStart - 1);
    }

    public void AfterClear()
    {
      FPosition.Clear();
    }

    public void BeforeDelete()
    {
      // With no selection, one character is removed at the caret. Positions inside [start,
      // start+count) are dropped and later ones move down by count, so with start 5 and count 3,
      // positions 4, 6 and 9 become 4 and 6.
      int ACount = 1;
      if (FOwner.SelectionLength > 1)
        ACount = FOwner.SelectionLength;
      // The index advances only when nothing is removed, because RemoveAt shifts the next element
      // into slot i.
      for (int i = 0; i < FPosition.Count; )
      {
        if ((int)FPosition[i] >= FOwner.SelectionStart &&
          (int)FPosition[i] < FOwner.SelectionStart + ACount)
        {
          FPosition.RemoveAt(i);
        }
        else
        {
          if ((int)FPosition[i] >= FOwner.SelectionStart + ACount)
            FPosition[i] = (int)FPosition[i] - ACount;
          i++;
        }
      }
    }

    public void BeforeKeyPress()
    {
      if (FOwner.SelectionLength > 0)
        BeforeDelete();
      // Shifts every position at or after the caret up by one for the typed character.
      for (int i = 0; i < FPosition.Count; i++)
      {
        if ((int)FPosition[i] >= FOwner.SelectionStart)
        {
          FPosition[i] = (int)FPosition[i] + 1;
        }
      }
    }

    public void BeforeBack()
    {
      if (FOwner.SelectionLength > 0)
        BeforeDelete();
      else
      {
        // With no selection, the object just before the caret is dropped and later positions move
        // down by one. At caret 0 nothing moves.
        for (int i = 0; i < FPosition.Count; )
        {
          if ((int)FPosition[i] == (FOwner.SelectionStart - 1))
          {
            FPosition.RemoveAt(i);
          }
          else
          {
            if (FOwner.SelectionStart > 0 && (int)FPosition[i] >= FOwner.SelectionStart)
              FPosition[i] = (int)FPosition[i] - 1;
            i++;
          }
        }
      }
    }

    public IEnumerator GetEnumerator()
    {
      return FPosition.GetEnumerator();
    }
  }
}
