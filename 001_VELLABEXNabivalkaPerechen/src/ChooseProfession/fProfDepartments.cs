using System;
using System.Windows.Forms;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    /// <summary>
    /// Department (subdivision subtype) in which the profession works under the special mark.
    /// DepartmentId is Int32.MinValue for "не указывать"; the row then stays at the subdivision
    /// level.
    /// </summary>
    public partial class fProfDepartments : Form
    {
        public int DepartmentId { get { return (cbDepartments.SelectedItem as OrganizationDepartmentDTO).DepartmentId; } }

        public string DepartmentText { get { return (cbDepartments.SelectedItem as OrganizationDepartmentDTO).DepartmentName; } }

        public fProfDepartments(int countDeps, VELLABEXRow rowData, int specialMarkId)
        {
            InitializeComponent();

            lblProfession.Text = rowData.VELLABEXProfessionName;
            label2.Text = string.Format("Отделение (всего {0}):", countDeps);

            cbDepartments.Items.Add(new OrganizationDepartmentDTO { DepartmentId = Int32.MinValue, DepartmentName = "не указывать" });
            foreach (OrganizationDepartmentDTO department in new PayerSubdivisionDB().GetProfDepartmentsID(rowData.ProfessionId, specialMarkId))
                cbDepartments.Items.Add(department);
            cbDepartments.SelectedIndex = 0;
        }
    }
}
