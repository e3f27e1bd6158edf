using System;
using System.Windows.Forms;

using NorreMex.Helpers;

namespace NorreMex.UI
{
    public partial class FormEneschop : Form
    {
        public FormEneschop()
        {
            InitializeComponent();
            Text = Configuration.AppTitle;
        }
    }
}
