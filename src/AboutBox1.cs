using System;
using System.Reflection;
using System.Windows.Forms;

namespace VelbeVex
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();

            // Product name and version come from this assembly, whichever program loaded it.
            Assembly a = Assembly.GetExecutingAssembly();
            ProductLable.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyProductAttribute))).Product;
            VersionLable.Text = "Version " + a.GetName().Version.ToString();
        }
    }
}
