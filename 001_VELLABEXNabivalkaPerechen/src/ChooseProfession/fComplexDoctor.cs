/*
 * Two combo boxes, filled from ComplexDoctorDB when the form loads, let the user pick a doctor
 * post and a department. The first post entry, "не указывать", means no post: the department box
 * stays disabled, and submit stores Int_NullValue and nulls. Any other post enables departments,
 * and submit looks up the code for the pair. After an OK result the caller reads the three
 * properties.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Domain.Base;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public partial class fComplexDoctor : Form
    {
        public int ComplexDoctorCode { get; set; }
        public string DoctorPost { get; set; }
        public string DoctorDepartment { get; set; }
        private void FillComplexDoctor()
        {
            ComplexDoctorDB complexDoctorDB = new ComplexDoctorDB();
            // The placeholder sits at index 0; the change handler and submit both treat only index
            // above 0 as a real post.
            cbDoctorPosts.Items.Add("не указывать");
            foreach (var post in complexDoctorDB.GetDoctorPosts())
            {
                cbDoctorPosts.Items.Add(post);
            }
            
            // Departments are bound before the post index is set, so the handler raised by that
            // assignment finds them filled.
            cbDoctorDepartments.DataSource = complexDoctorDB.GetDoctorDepartments();
            cbDoctorPosts.SelectedIndex = 0;
        }

        public fComplexDoctor()
        {
            InitializeComponent();
        }

        private void fComplexDoctor_Load(object sender, EventArgs e)
        {
            FillComplexDoctor();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The post box allows typed text, which leaves SelectedItem null when it matches no
            // entry.
            if (cbDoctorDepartments.SelectedItem == null || cbDoctorPosts.SelectedItem == null) 
                MessageBox.Show("Пожалуйста, укажите информацию о руководящей должности врача-специалиста.", "", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
            else
            {
                if (cbDoctorPosts.SelectedIndex > 0)
                {
                    ComplexDoctorDB complexDoctorDB = new ComplexDoctorDB();
                    // The code is found from the displayed text of both selections.
                    ComplexDoctorCode = complexDoctorDB.GetComplexDoctorCode(cbDoctorPosts.SelectedItem.ToString(), cbDoctorDepartments.SelectedItem.ToString());
                    DoctorPost = cbDoctorPosts.SelectedItem.ToString();
                    DoctorDepartment = cbDoctorDepartments.SelectedItem.ToString();
                }
                else
                {
                    ComplexDoctorCode = BaseDTO.Int_NullValue;
                    DoctorPost = null;
                    DoctorDepartment = null;
                }

                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Hide();
            }
        }

        private void cbDoctorPosts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDoctorPosts.SelectedIndex > 0)
            {
                cbDoctorDepartments.Enabled = true;
                // Choosing a real post resets the department to its first entry each time.
                cbDoctorDepartments.SelectedIndex = 0;
            }
            else
                cbDoctorDepartments.Enabled = false;
        }
    }

}
