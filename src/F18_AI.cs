/*
 * Hosts a window that runs the code in the text box when the button is clicked, then shows that
 * run's report in the label.
 */
using System.Windows.Forms;

namespace AI_Asst
{
    public class F18_AI : Form
    {
        // 上次执行的报文
        public static string 助理报文;

        internal readonly TextBox 代码框 = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        internal readonly Button 执行 = new Button { Text = "执行", Dock = DockStyle.Bottom };
        internal readonly Label 报文 = new Label { AutoSize = true, Dock = DockStyle.Bottom };

        public F18_AI()
        {
            Text = "AI_Asst";
            Controls.AddRange(new Control[] { 代码框, 执行, 报文 });
            执行.Click += (sender, e) =>
            {
                DynamicCodeExecution.Main(代码框.Text);
                // The report comes back through the static field, so it must be read after Main
                // has run.
                报文.Text = 助理报文;
            };
        }
    }
}
