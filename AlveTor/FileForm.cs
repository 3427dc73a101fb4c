using System;
using System.Windows.Forms;

namespace AlveTor
{
    public partial class FileForm : Form
    {
        private Enums.DialogType _dialogBoxType = Enums.DialogType.File;

        public FileForm()
        {
            InitializeComponent();
            FileName = "";
        }

        public string FileName { get; private set; }

        public Enums.DialogType DialogBoxType
        {
            get
            {
                return _dialogBoxType;
            }
            set
            {
                _dialogBoxType = value;
                if (value == Enums.DialogType.Folder)
                {
                    Text = "Folder";
                    lblName.Text = "Folder Path or Pattern :";
                }
                else
                {
                    Text = "File";
                    lblName.Text = "File Name or Pattern :";
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            FileName = txtName.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FileName = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
