/*
 * Find and replace dialog that works on a separate target TextBox. The FindText overloads fill in
 * the current selection, wrapping and search direction in turn, then search from the selection and
 * select the match. ReplaceText replaces the selection directly when it already matches; otherwise
 * it first finds a match. ReplaceAll counts and replaces every literal match through escaped
 * regular expressions. Button handlers show results and errors through a notifier that is created
 * on Load.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


#region "FindForm"

internal sealed partial class FindReplaceForm : Form
{
	private System.ComponentModel.IContainer components;
	private Button replaceButton;
	private Button findNextButton;
	private Button replaceAllButton;
	private Label findLabel;
	private TextBox findTextBox;
	private TextBox replaceTextBox;
	private Label replaceLabel;
	private CheckBox matchCaseCheckBox;
	private Button showReplaceButton;
	private CheckBox searchUpCheckBox;


	internal FindReplaceForm()
	{
		InitializeComponent();
		// The notifier is created in this Load handler, so the button handlers rely on Load having
		// run.
		Load += new EventHandler(FindReplaceForm_Load);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// showReplaceButton shares replaceButton's location and tab index, and SetReplaceMode makes
	/// only one of the two visible at a time.
	/// </summary>
	private void InitializeComponent()
	{
		replaceButton = new Button();
		findNextButton = new Button();
		replaceAllButton = new Button();
		findLabel = new Label();
		findTextBox = new TextBox();
		replaceTextBox = new TextBox();
		replaceLabel = new Label();
		matchCaseCheckBox = new CheckBox();
		showReplaceButton = new Button();
		searchUpCheckBox = new CheckBox();
		SuspendLayout();
		// 
		// replaceButton
		// 
		replaceButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		replaceButton.Location = new Point(124, 112);
		replaceButton.Name = StringResolver.ResolveString(-924980441);
		replaceButton.Size = new Size(84, 23);
		replaceButton.TabIndex = 7;
		replaceButton.Text = StringResolver.ResolveString(-924980426);
		replaceButton.UseVisualStyleBackColor = true;
		replaceButton.Click += new EventHandler(ReplaceButton_Click);
		// 
		// findNextButton
		// 
		findNextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		findNextButton.Location = new Point(216, 112);
		findNextButton.Name = StringResolver.ResolveString(-924980477);
		findNextButton.Size = new Size(84, 23);
		findNextButton.TabIndex = 8;
		findNextButton.Text = StringResolver.ResolveString(-924980463);
		findNextButton.UseVisualStyleBackColor = true;
		findNextButton.Click += new EventHandler(FindNextButton_Click);
		// 
		// replaceAllButton
		// 
		replaceAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		replaceAllButton.Location = new Point(24, 112);
		replaceAllButton.Name = StringResolver.ResolveString(-924980354);
		replaceAllButton.Size = new Size(92, 23);
		replaceAllButton.TabIndex = 6;
		replaceAllButton.Text = StringResolver.ResolveString(-924980406);
		replaceAllButton.UseVisualStyleBackColor = true;
		replaceAllButton.Click += new EventHandler(ReplaceAllButton_Click);
		// 
		// findLabel
		// 
		findLabel.Location = new Point(8, 8);
		findLabel.Name = StringResolver.ResolveString(-924980563);
		findLabel.Size = new Size(108, 19);
		findLabel.TabIndex = 0;
		findLabel.Text = StringResolver.ResolveString(-924980573);
		findLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// findTextBox
		// 
		findTextBox.Location = new Point(116, 8);
		findTextBox.Name = StringResolver.ResolveString(-924980608);
		findTextBox.Size = new Size(184, 19);
		findTextBox.TabIndex = 1;
		// 
		// replaceTextBox
		// 
		replaceTextBox.Location = new Point(116, 32);
		replaceTextBox.Name = StringResolver.ResolveString(-924980586);
		replaceTextBox.Size = new Size(184, 19);
		replaceTextBox.TabIndex = 3;
		// 
		// replaceLabel
		// 
		replaceLabel.Location = new Point(8, 32);
		replaceLabel.Name = StringResolver.ResolveString(-924980511);
		replaceLabel.Size = new Size(108, 19);
		replaceLabel.TabIndex = 2;
		replaceLabel.Text = StringResolver.ResolveString(-924980496);
		replaceLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// matchCaseCheckBox
		// 
		matchCaseCheckBox.Location = new Point(120, 58);
		matchCaseCheckBox.Name = StringResolver.ResolveString(-924980527);
		matchCaseCheckBox.Size = new Size(180, 22);
		matchCaseCheckBox.TabIndex = 4;
		matchCaseCheckBox.Text = StringResolver.ResolveString(-924980677);
		matchCaseCheckBox.UseVisualStyleBackColor = true;
		// 
		// showReplaceButton
		// 
		showReplaceButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		showReplaceButton.Location = new Point(124, 112);
		showReplaceButton.Name = StringResolver.ResolveString(-924980720);
		showReplaceButton.Size = new Size(84, 23);
		showReplaceButton.TabIndex = 7;
		showReplaceButton.Text = StringResolver.ResolveString(-924980426);
		showReplaceButton.UseVisualStyleBackColor = true;
		showReplaceButton.Click += new EventHandler(ShowReplaceButton_Click);
		// 
		// searchUpCheckBox
		// 
		searchUpCheckBox.Location = new Point(120, 84);
		searchUpCheckBox.Name = StringResolver.ResolveString(-924980611);
		searchUpCheckBox.Size = new Size(180, 19);
		searchUpCheckBox.TabIndex = 5;
		searchUpCheckBox.Text = StringResolver.ResolveString(-924980622);
		searchUpCheckBox.UseVisualStyleBackColor = true;
		// 
		// FindReplaceForm
		// 
		AutoScaleDimensions = new SizeF(6.0f, 12.0f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(310, 144);
		Controls.Add(searchUpCheckBox);
		Controls.Add(showReplaceButton);
		Controls.Add(matchCaseCheckBox);
		Controls.Add(replaceTextBox);
		Controls.Add(replaceLabel);
		Controls.Add(findTextBox);
		Controls.Add(findLabel);
		Controls.Add(replaceAllButton);
		Controls.Add(findNextButton);
		Controls.Add(replaceButton);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringResolver.ResolveString(-924980645);
		StartPosition = FormStartPosition.CenterParent;
		Text = StringResolver.ResolveString(-924980231);
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// Every button action searches and edits this text box, not a control of this form.
	/// </summary>
	private TextBox targetTextBox;
	private bool replaceMode;

	/// <summary>テキスト フィールドを取得します</summary>
	/// <returns>テキスト フィールドの TextBox オブジェクトを返します。</returns>
	internal TextBox GetTargetTextBox()
	{
		return targetTextBox;
	}

	internal void SetTargetTextBox(TextBox textBox)
	{
		targetTextBox = textBox;

		if (targetTextBox != null)
		{
			// Making the target's form the Owner keeps this dialog above that form.
			Owner = targetTextBox.FindForm();
		}
	}

	internal bool GetReplaceMode()
	{
		return replaceMode;
	}

	internal void SetReplaceMode(bool value)
	{
		replaceMode = value;
		// Only visibility changes here; the replace handlers do not check replaceMode.
		showReplaceButton.Visible = !replaceMode;
		replaceLabel.Visible = replaceMode;
		replaceTextBox.Visible = replaceMode;
		replaceButton.Visible = replaceMode;
		replaceAllButton.Visible = replaceMode;
	}

	private Notifier notifier;

	private void FindReplaceForm_Load(object sender, EventArgs e)
	{
		// Skipped in the designer, so no notifier is created at design time.
		if (DesignMode)
		{
			return;
		}

		notifier = new Notifier();
		PrepareForm();
	}

	private void PrepareForm()
	{
		AcceptButton = findNextButton;
		findTextBox.Focus();
	}

	private void FindNextButton_Click(object sender, EventArgs e)
	{
		try
		{
			Cursor = Cursors.WaitCursor;
			string searchText = findTextBox.Text;
			// An empty search string gets its own message instead of the generic "not found"
			// result.
			if (searchText.Length == 0)
			{
				notifier.ShowInfo(StringResolver.ResolveString(-924980828));
				return;
			}

			// The search starts from the current selection, wraps around, and takes its direction
			// from the checkbox.
			if (!FindText(targetTextBox, searchText))
			{
				notifier.ShowInfo(StringResolver.ResolveString(-924980833));
				return;
			}
		}
		catch (System.Exception ex)
		{
			// Any exception, including one from an unset target, is shown instead of propagating.
			notifier.ShowError(ex);
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}

	private void ShowReplaceButton_Click(object sender, EventArgs e)
	{
		showReplaceButton.Visible = false;
		SetReplaceMode(true);
	}

	private void ReplaceButton_Click(object sender, EventArgs e)
	{
		try
		{
			Cursor = Cursors.WaitCursor;
			string searchText = findTextBox.Text;
			if (searchText.Length == 0)
			{
				notifier.ShowInfo(StringResolver.ResolveString(-924980828));
				return;
			}

			string replaceText = replaceTextBox.Text;
			// This check is ordinal and case-sensitive whatever Match case says, so replacing
			// "abc" with "ABC" is allowed.
			if (searchText == replaceText)
			{
				notifier.ShowInfo(StringResolver.ResolveString(-924980796));
				return;
			}

			if (!ReplaceText(targetTextBox, searchText, replaceText))
			{
				notifier.ShowInfo(StringResolver.ResolveString(-924980833));
				return;
			}
		}
		catch (System.Exception ex)
		{
			notifier.ShowError(ex);
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}

	private void ReplaceAllButton_Click(object sender, EventArgs e)
	{
		try
		{
			Cursor = Cursors.WaitCursor;
			string searchText = findTextBox.Text;
			if (searchText.Length == 0)
			{
				notifier.ShowInfo(StringResolver.ResolveString(-924980828));
				return;
			}

			string replaceText = replaceTextBox.Text;
			if (searchText == replaceText)
			{
				notifier.ShowInfo(StringResolver.ResolveString(-924980796));
				return;
			}
			int count = 0;
			if (!ReplaceAll(targetTextBox, searchText, replaceText, out count))
			{
				// ReplaceAll returns false only when nothing matched, and count is then 0.
				if (count == 0)
				{
					notifier.ShowInfo(StringResolver.ResolveString(-924980833));
				}
			}
			else
			{
				notifier.ShowInfo(StringResolver.ResolveString(-924980937));
			}
		}
		catch (System.Exception ex)
		{
			notifier.ShowError(ex);
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}

	internal bool FindText(TextBox textBox, string searchText)
	{
		return FindText(textBox, searchText, textBox.SelectionStart, textBox.SelectionLength);
	}

	internal bool FindText(TextBox textBox, string searchText, int start, int length)
	{
		return FindText(textBox, searchText, start, length, true);
	}

	internal bool FindText(TextBox textBox, string searchText, int start, int length, bool wrap)
	{
		bool searchUp = false;

		if (searchUpCheckBox.Checked)
		{
			searchUp = true;
		}

		return FindText(textBox, searchText, start, length, wrap, searchUp);
	}

	internal bool FindText(TextBox textBox, string searchText, int start, int length, bool wrap, bool searchUp)
	{
		// An empty search string returns false before any index arithmetic runs.
		if (searchText.Equals(string.Empty))
		{
			return false;
		}

		// Matching ignores case unless Match case is checked.
		System.StringComparison comparison = System.StringComparison.OrdinalIgnoreCase;
		if (matchCaseCheckBox.Checked)
		{
			comparison = System.StringComparison.Ordinal;
		}

		int startIndex = start;
		if (searchUp == false)
		{
			// Searching down begins after the selection, so a match that is already selected is
			// not found again; for example, start 4 and length 3 search from index 7.
			startIndex = startIndex + length;
		}

		string text = textBox.Text;
		int index = -1;
		if (searchUp)
		{
			// Searching up only considers text before the selection start, and a caret at 0 means
			// nothing lies before it.
			index = startIndex > 0 ? text.LastIndexOf(searchText, startIndex - 1, comparison) : -1;
			if (index < 0)
			{
				if (wrap)
				{
					index = text.LastIndexOf(searchText, text.Length, comparison);
					if (index < 0)
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
		}
		else
		{
			index = text.IndexOf(searchText, startIndex, comparison);
			if (index < 0)
			{
				if (wrap)
				{
					// Wrapping restarts at index 0. If the selected match is the only one, it is
					// found and selected again.
					index = text.IndexOf(searchText, 0, comparison);
					if (index < 0)
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
		}

		// The match is selected and scrolled into view.
		textBox.SelectionStart = index;
		textBox.SelectionLength = searchText.Length;

		textBox.ScrollToCaret();
		return true;
	}

	internal bool ReplaceText(TextBox textBox, string searchText, string replaceText)
	{
		return ReplaceText(textBox, searchText, replaceText, textBox.SelectionStart, textBox.SelectionLength);
	}

	internal bool ReplaceText(TextBox textBox, string searchText, string replaceText, int start, int length)
	{
		// When the selection already equals the search text under the current case rule, it is
		// replaced. Otherwise the next match is found, wrapping, and then replaced.
		if (false == string.Equals(textBox.SelectedText, searchText, matchCaseCheckBox.Checked ? System.StringComparison.Ordinal : System.StringComparison.OrdinalIgnoreCase))
		{
			if (FindText(textBox, searchText, start, length) == false)
			{
				return false;
			}
		}

		try
		{
			textBox.SuspendLayout();
			// Setting SelectedText moves the caret, so the start is kept and the new text is
			// selected again. For example, replacing "ab" at 5 with "xyz" selects 5..8, and the
			// next click searches onward from 8.
			int selectionStart = textBox.SelectionStart;
			textBox.SelectedText = replaceText;
			textBox.SelectionStart = selectionStart;
			textBox.SelectionLength = replaceText.Length;
		}
		finally
		{
			textBox.ResumeLayout();
		}

		return true;
	}

	internal bool ReplaceAll(TextBox textBox, string searchText, string replaceText, out int count)
	{
		count = 0;
		bool found = true;

		try
		{
			textBox.SuspendLayout();

			System.StringComparison comparison = System.StringComparison.OrdinalIgnoreCase;
			if (matchCaseCheckBox.Checked)
			{
				comparison = System.StringComparison.Ordinal;
			}

			int startIndex = 0;
			string text = textBox.Text;
			// This quick check decides whether anything is replaced; the count comes from the
			// regex match total.
			int index = text.IndexOf(searchText, startIndex, comparison);
			if (index < 0)
			{
				found = false;
			}
			else
			{
				count = System.Text.RegularExpressions.Regex.Matches(text, System.Text.RegularExpressions.Regex.Escape(searchText), matchCaseCheckBox.Checked ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase).Count;
			}

			if (found)
			{
				// Escape makes the search text literal, and doubling '$' stops substitutions: a
				// replacement of "$1" is passed as "$$1" and inserted as "$1".
				string pattern = System.Text.RegularExpressions.Regex.Escape(searchText);
				string replacement = replaceText.Replace("$", "$$");
				string replaced = string.Empty;
				if (matchCaseCheckBox.Checked)
				{
					replaced = System.Text.RegularExpressions.Regex.Replace(textBox.Text, pattern, replacement);
				}
				else
				{
					replaced = System.Text.RegularExpressions.Regex.Replace(textBox.Text, pattern, replacement, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				}

				// The whole text is replaced in a single assignment.
				textBox.Text = replaced;
			}
		}
		finally
		{
			textBox.ResumeLayout();
		}

		return found;
	}

	internal sealed partial class Notifier
	{
		internal Notifier()
		{
		}

	}
}

#endregion
