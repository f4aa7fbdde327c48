/*
 * A settings panel where three radio buttons pick a usage mode, and each pick enables at most one
 * of two account group boxes. Check boxes switch e-mail and password text boxes between masked and
 * plain text. Two buttons open external pages through Weldaro.WindowsEngine.Open. The controls are
 * public fields, so other code can read and set them directly.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tppcli.UserControls
{

    public partial class ConfigWeldador : DevExpress.XtraEditors.XtraUserControl
    {
        private GroupControl groupControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public CheckBox checkBoxShowBelsaviaPassword;
        public CheckBox checkBoxShowBelsaviaMailAddr;
        public CheckEdit checkEditBelsaviaAutoLogin;
        public TextBox textBoxBelsaviaPassword;
        public TextBox textBoxBelsaviaMailAddr;
        private LabelControl labelControl3;
        public RadioButton radioButtonFree;
        public RadioButton radioButtonStripe;
        public RadioButton radioButtonWeldaDor;
        private GroupBox groupBoxStripe;
        private CheckBox checkBoxShowStripePassword;
        private GroupControl groupControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpenPaymentPage;
        private CheckBox checkBoxShowStripeMailAddr;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private GroupBox groupBoxBelsavia;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRegistBelsavia;
        public TextBox textEditStripePassword;
        public TextBox textEditStripeMailAddr;

        public ConfigWeldador()
        {
            // The designer code starts every e-mail and password box masked with '*'. It checks no
            // radio button, so both group boxes stay enabled until one is checked.
            InitializeComponent();
        }
        private void checkBoxShowBelsaviaMailAddr_CheckedChanged(object sender, EventArgs e)
        {
            // A PasswordChar of '\0' turns masking off and shows the text as typed. The four
            // handlers below follow this same pattern.
            if (this.checkBoxShowBelsaviaMailAddr.Checked == true)
            {
                this.textBoxBelsaviaMailAddr.PasswordChar = '\0';
            }
            else
            {
                this.textBoxBelsaviaMailAddr.PasswordChar = '*';
            }
        }

        private void checkBoxShowBelsaviaPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowBelsaviaPassword.Checked == true)
            {
                this.textBoxBelsaviaPassword.PasswordChar = '\0';
            }
            else
            {
                this.textBoxBelsaviaPassword.PasswordChar = '*';
            }
        }

        private void checkBoxShowStripeMailAddr_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxShowStripeMailAddr.Checked == true)
            {
                this.textEditStripeMailAddr.PasswordChar = '\0';
            }
            else
            {
                this.textEditStripeMailAddr.PasswordChar = '*';
            }
        }

        private void checkBoxShowStripePassword_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowStripePassword.Checked == true)
            {
                this.textEditStripePassword.PasswordChar = '\0';
            }
            else
            {
                this.textEditStripePassword.PasswordChar = '*';
            }
        }

        /// <summary>
        /// The three radio handlers ignore Checked, so each one also runs when its button loses its
        /// check. The enabled state left behind relies on the newly checked button's handler
        /// running after the handler of the button it replaced.
        /// </summary>
        private void radioButtonFree_CheckedChanged(object sender, EventArgs e)
        {
            // The free mode needs neither account, so both group boxes are disabled.
            this.groupBoxStripe.Enabled = false;
            this.groupBoxBelsavia.Enabled = false;
        }

        private void radioButtonStripe_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxStripe.Enabled = true;
            this.groupBoxBelsavia.Enabled = false;
        }

        private void radioButtonWeldaDor_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxStripe.Enabled = false;
            this.groupBoxBelsavia.Enabled = true;
        }

        /// <summary>
        /// The page opens outside this control. None of the fields here are read or changed by this
        /// click.
        /// </summary>
        private void simpleButtonOpenPaymentPage_Click(object sender, EventArgs e)
        {
            Weldaro.WindowsEngine.Open("https://members.example/");
        }

        private void simpleButtonRegistBelsavia_Click(object sender, EventArgs e)
        {
            Weldaro.WindowsEngine.Open("http://belsavia.net/");
        }
    }
}
