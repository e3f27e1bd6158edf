using System;
using System.Windows.Forms;

using NorreMex.Helpers;

namespace NorreMex.UI
{
    public partial class FormDotazJmhz : Form
    {
        public FormDotazJmhz()
        {
            InitializeComponent();
            Text = Configuration.AppTitle;
        }
    }
}
