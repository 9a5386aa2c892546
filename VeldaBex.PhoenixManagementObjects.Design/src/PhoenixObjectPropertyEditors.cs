/*
 * Provides two text editors: the base one normalizes the input string before the inherited numeric
 * parsing, and a subclass adds commands that edit the text around the current selection, then
 * collapse the selection to a caret.
 */
namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixTextInputEditor: VeldaBex.SEMObjects.Design.SEMObjectInputTypePropertyEditor
    {
        public PhoenixTextInputEditor()
        {
        }
        
        protected override void GetCurrentValueNum(string processString, out string currentString, out decimal currentNumber, out float currentFloatNumber, out double currentDoubleNumber)
        {
            // Parsing runs on the normalized string, not the raw input.
            base.GetCurrentValueNum(PhoenixObjectUtils.NormalizedString(processString), out currentString, out currentNumber, out currentFloatNumber, out currentDoubleNumber);
        }
    }

   
    public class PhoenixBaiduTextInputEditor : PhoenixTextInputEditor
    {
        public void InputKeywordChar()
        {
            int selStart = this.SelectionStart;
            int selLength = this.SelectionLength;
			base.Focus();
            // Inserting "}" first leaves selStart valid for "{"; start 1, length 1 on "abc" gives
            // "a{b}c".
            this.Text = this.Text.Insert(selStart + selLength, "}").Insert(selStart, "{");
            // Caret lands just after the inserted "{".
            this.SelectionStart = selStart + 1;
            this.SelectionLength = 0;
            
        }
        public void InputEnterChar()
		{
			int selStart = this.SelectionStart;
			int selLength = this.SelectionLength;
			base.Focus();
			// Selected text is kept and "^" goes after it; with no selection the caret ends right
			// after "^".
			this.Text = this.Text.Insert(selStart + selLength, "^");
			this.SelectionStart = selStart + 1;
			this.SelectionLength = 0;
           
		}
        public PhoenixBaiduTextInputEditor()
        {
          
            
           
        }
    }
    
   
}
