/*
 * User control for editing a DbConfig: the designer builds the fields, the constructor fills the
 * database system list, and a BindingForm created for DbConfig carries out the binding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using abstraction.tattva.winforms;

namespace abstraction.tattva.sql {
    public partial class DbConfigCtrl : UserControl {
        BindingForm mDbConfigBinding = new BindingForm(typeof(DbConfig));

        public DbConfigCtrl() {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the combo box filled here.
            PostInitialisation();
        }

        void PostInitialisation()
        {
            this.cmbDatabaseSystemStr.Items.AddRange(Enum.GetNames(typeof(RDBMS)));
            // Index 0 selects the first RDBMS name, and it throws if that enum has no names.
            this.cmbDatabaseSystemStr.SelectedIndex = 0;
        }

        public BindingForm BindingForm { get { return mDbConfigBinding; } }

        public void SetDataAttributes() { BindingForm.SetDataAttributes(this); }

        public void Bind(DbConfig pConfig) {
            BindingForm.Bind(this, pConfig);
        }

        private void ClickBtnDbHome(object sender, EventArgs e) {
            // A Cancel result leaves the read-only path box unchanged.
            if (this.fbdDatabaseHome.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.tbDatabaseHome.Text = this.fbdDatabaseHome.SelectedPath;
            }
        }
    }
}
