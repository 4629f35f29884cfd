/*
 * Lets the user pick one customer from the database at the given path. The grid is bound on Load
 * to the customers CustomerManager returns. OK, or a double-click on a data row, fetches the full
 * customer by the current row's ID into WelleNexCustomer and closes with OK. Abbrechen closes with
 * Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelleNex.BrinoLix.Access;
using WelleNex.BrinoLix.BusinessLayer;

namespace WelleNex.BrinoLix
{
    /// <summary>
    /// Kundenauswahl: listet die Kunden der Datenbank nach Firma; OK (oder Doppelklick) übernimmt
    /// den gewählten Kunden in WelleNexCustomer.
    /// </summary>
    public class frmCustomers : Form
    {
        private readonly CustomerManager Customers;
        private DataGridView dgvCustomers;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Der gewählte Kunde; null, solange keiner übernommen wurde.
        /// </summary>
        public Customer WelleNexCustomer;

        /// <summary>
        /// DatabasePath is the full path of the main.mdb. editable and multiSelect set the list's
        /// ReadOnly (inverted) and MultiSelect.
        /// </summary>
        public frmCustomers(string DatabasePath, bool editable, bool multiSelect)
        {
            InitializeComponent();
            dgvCustomers.ReadOnly = !editable;
            dgvCustomers.MultiSelect = multiSelect;
            Customers = new CustomerManager(new CustomerRepository(DatabasePath));
            Load += frmCustomers_Load;
        }

        private void InitializeComponent()
        {
            this.dgvCustomers = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomers)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCustomers
            // 
            this.dgvCustomers.AllowUserToAddRows = false;
            this.dgvCustomers.AllowUserToDeleteRows = false;
            this.dgvCustomers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvCustomers.AutoGenerateColumns = false;
            this.dgvCustomers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCustomers.Columns.Add(NewColumn("Nummer", "Kundennummer", 20F));
            this.dgvCustomers.Columns.Add(NewColumn("Firma", "Firma", 40F));
            this.dgvCustomers.Columns.Add(NewColumn("PLZ", "PLZ", 15F));
            this.dgvCustomers.Columns.Add(NewColumn("Ort", "Ort", 25F));
            this.dgvCustomers.Location = new Point(12, 12);
            this.dgvCustomers.Name = "dgvCustomers";
            this.dgvCustomers.RowHeadersVisible = false;
            this.dgvCustomers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomers.Size = new Size(560, 300);
            this.dgvCustomers.TabIndex = 0;
            this.dgvCustomers.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvCustomers_CellDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(416, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(497, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            // 
            // frmCustomers
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 359);
            this.Controls.Add(this.dgvCustomers);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "frmCustomers";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kunde auswählen";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomers)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// In Fill mode FillWeight is relative: the weights 20, 40, 15 and 25 add up to 100, so
        /// Firma takes 40 percent of the width.
        /// </summary>
        private static DataGridViewTextBoxColumn NewColumn(string dataPropertyName, string headerText, float fillWeight)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            column.FillWeight = fillWeight;
            return column;
        }

        private void frmCustomers_Load(object sender, EventArgs e)
        {
            try
            {
                // AutoGenerateColumns is off, so only the four columns bind, by DataPropertyName.
                // An error is only logged, and the grid stays empty.
                dgvCustomers.DataSource = Customers.GetAllCustomers("Firma", "");
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, "frmCustomers", "frmCustomers_Load");
            }
        }

        private void dgvCustomers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which must not count as a choice.
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }

        /// <summary>
        /// Without a chosen row the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvCustomers.CurrentRow == null)
                return;
            // The cast needs a DataTable or DataView source, and ID must be present in it even
            // though no grid column shows it.
            DataRowView row = (DataRowView)dgvCustomers.CurrentRow.DataBoundItem;
            WelleNexCustomer = Customers.GetCustomerByID(row["ID"].ToString());
            DialogResult = DialogResult.OK;
        }
    }
}
