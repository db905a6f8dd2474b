/*
 * Exposes the form's state as properties: file paths, window numbering, model and rating values,
 * and the texts of the header labels. Most are direct wrappers over a backing field or a label's
 * Text, so setting one changes only that field or label and triggers no reload or redraw of the
 * grid. NKisyu, NInitSetVal, NINVCapa, NVolt and NCapa are the values that
 * FIT_Change_VoltCapa_Set_DataGridView passes to changeDefineFile, so they must be set before that
 * call.
 */
namespace VGX_LOADER
{
    using System.Windows.Forms;
    using AxGRPVGLDRLib;
    using VGX_LOADER.Class;
    using VGX_LOADER.FormSource.MainForm;
    using VGX_LOADER.Properties;

    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// Backed by szFileNameString; this is the path that FIT_Change_VoltCapa_Set_DataGridView
        /// hands to changeDefineFile.
        /// </summary>
        public string FileNamePath
        {
            get
            {
                return this.szFileNameString;
            }

            set
            {
                this.szFileNameString = value;
            }
        }

        public int NAmpNo
        {
            get
            {
                return this.nAmpNo;
            }

            set
            {
                this.nAmpNo = value;
            }
        }

        /// <summary>
        /// FileSaveToName sets this to the path the user chose in the save dialog.
        /// </summary>
        public string SaveFilePath
        {
            get
            {
                return this.saveFilePath;
            }

            set
            {
                this.saveFilePath = value;
            }
        }

        /// <summary>
        /// FileName is a separate field from FileNamePath and SaveFilePath; setting one of them
        /// does not change the others.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }

            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// Window caption text: FormName alone when formNumber is zero or negative, and otherwise
        /// the name, " ; " and the number, for example "Code ; 2".
        /// </summary>
        public string FormTitle
        {
            get
            {
                if (this.formNumber <= 0)
                {
                    return this.FormName;
                }

                return this.formName + " ; " + this.formNumber;
            }
        }

        public int FormNumber
        {
            get
            {
                return this.formNumber;
            }

            set
            {
                this.formNumber = value;
            }
        }

        public string FormName
        {
            get
            {
                return this.formName;
            }

            set
            {
                this.formName = value;
            }
        }

        /// <summary>
        /// Maps to the window Text, which FileSaveToName also uses to suggest the save file name,
        /// so renaming here changes that suggestion.
        /// </summary>
        public string FuncCodeName
        {
            get
            {
                return this.Text;
            }

            set
            {
                this.Text = value;
            }
        }

        public bool IsSaveFile
        {
            get
            {
                return this.isSaveFile;
            }

            set
            {
                this.isSaveFile = value;
            }
        }

        /// <summary>
        /// The private label wrappers are reachable only inside the form, while the public ones let
        /// other classes set the header labels directly.
        /// </summary>
        private string FIT_Label_FileNameData
        {
            get
            {
                return this.FIT_label_FileNameData.Text;
            }

            set
            {
                this.FIT_label_FileNameData.Text = value;
            }
        }

        public string FIT_Label_TypeData
        {
            get
            {
                return this.FIT_label_TypeData.Text;
            }

            set
            {
                this.FIT_label_TypeData.Text = value;
            }
        }

        public string FIT_Label_RegionData
        {
            get
            {
                return this.FIT_label_RegionData.Text;
            }

            set
            {
                this.FIT_label_RegionData.Text = value;
            }
        }

        public string FIT_Label_VoltageData
        {
            get
            {
                return this.FIT_label_VoltageData.Text;
            }

            set
            {
                this.FIT_label_VoltageData.Text = value;
            }
        }

        public string FIT_Label_CapacityData
        {
            get
            {
                return this.FIT_label_CapacityData.Text;
            }

            set
            {
                this.FIT_label_CapacityData.Text = value;
            }
        }

        public string FIT_Label_ReadDateData
        {
            get
            {
                return this.FIT_label_ReadDateData.Text;
            }

            set
            {
                this.FIT_label_ReadDateData.Text = value;
            }
        }

        private string FIT_Label_NowFileData
        {
            get
            {
                return this.FIT_label_NowFileData.Text;
            }

            set
            {
                this.FIT_label_NowFileData.Text = value;
            }
        }

        public string FIT_Label_SaveFileData
        {
            get
            {
                return this.FIT_label_SaveFileData.Text;
            }

            set
            {
                this.FIT_label_SaveFileData.Text = value;
            }
        }

        public int NKisyu
        {
            get
            {
                return this.nKisyu;
            }

            set
            {
                this.nKisyu = value;
            }
        }

        public int NInitSetVal
        {
            get
            {
                return this.nInitSetVal;
            }

            set
            {
                this.nInitSetVal = value;
            }
        }

        /// <summary>
        /// NINVCapa and NCapa are separate values, passed as separate arguments to
        /// changeDefineFile.
        /// </summary>
        public int NINVCapa
        {
            get
            {
                return this.nINVCapa;
            }

            set
            {
                this.nINVCapa = value;
            }
        }

        public int NVolt
        {
            get
            {
                return this.nVolt;
            }

            set
            {
                this.nVolt = value;
            }
        }

        public int NCapa
        {
            get
            {
                return this.nCapa;
            }

            set
            {
                this.nCapa = value;
            }
        }

        /// <summary>
        /// The first top-level tree node. Other code reaches its children by index: 0 for groups, 4
        /// for user sets and 5 for communication parameters. It throws if the tree has no nodes.
        /// </summary>
        private TreeNode RootNode
        {
            get
            {
                return this.LET_treeView_FuncCode.Nodes[0];
            }
        }
    }
}
