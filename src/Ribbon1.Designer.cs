using Microsoft.Office.Tools.Ribbon;

namespace ThreeD_Tools
{
    partial class Ribbon1
    {
        internal RibbonTab tab1;

        public Ribbon1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the controls that have handlers, lays them out and wires the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = new RibbonTab();
            this.group1 = new RibbonGroup();
            this.button1 = new RibbonButton();
            this.group2 = new RibbonGroup();
            this.button2 = new RibbonButton();
            this.button3 = new RibbonButton();
            this.menu2 = new RibbonMenu();
            this.button4 = new RibbonButton();

            this.button1.Label = "形状镜像设置";
            this.button2.Label = "三维球形";
            this.button3.Label = "三维方型";
            this.button4.Label = "清除顶部效果";

            this.group1.Items.Add(this.button1);
            this.menu2.Items.Add(this.button4);
            this.group2.Items.Add(this.button2);
            this.group2.Items.Add(this.button3);
            this.group2.Items.Add(this.menu2);
            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.group2);
            this.Tabs.Add(this.tab1);

            this.Load += new RibbonUIEventHandler(this.Ribbon1_Load);
            this.button1.Click += new RibbonControlEventHandler(this.button1_Click);
            this.button2.Click += new RibbonControlEventHandler(this.button2_Click);
            this.button3.Click += new RibbonControlEventHandler(this.button3_Click);
            this.button4.Click += new RibbonControlEventHandler(this.button4_Click);
        }
    }
}
