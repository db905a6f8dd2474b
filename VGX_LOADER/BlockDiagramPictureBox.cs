/*
 * A PictureBox that shows the image file named by ImageFilePath. Each assignment reloads the file
 * through redrawImageFile, which swaps the shown Image and disposes the image it loaded before. A
 * missing or unreadable file leaves the box blank instead of throwing.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace VGX_LOADER
{
    public class BlockDiagramPictureBox : PictureBox
    {
        public string ImageFilePath
        {
            get
            {
                return m_strImageFilePath;
            }
            set
            {
                m_strImageFilePath = value;
                // This runs on every set, even for the same path, so the file is read again each
                // time.
                redrawImageFile();
            }
        }

        private string m_strImageFilePath = string.Empty;

        /// <summary>
        /// Only the image this control loaded itself is disposed on the next reload.
        /// </summary>
        private System.Drawing.Image m_imgLoaded = null;

        //=================================================================================
        // TASK : ブロック線図のイメージ表示を更新する
        // PARM : なし
        // RETN : bool : 結果(true:ファイルの表示成功、false:失敗)
        // NOTE :  
        //=================================================================================
        private bool redrawImageFile()
        {
            bool isSuccess = false;
            System.Drawing.Image oldImage = m_imgLoaded;

            try
            {
                // ファイルチェック
                if (System.IO.File.Exists(m_strImageFilePath))
                {
                    // Image.FromFile keeps the file locked until the image is disposed.
                    Image = System.Drawing.Image.FromFile(m_strImageFilePath);
                    m_imgLoaded = Image;
                    isSuccess = true;
                }
                else
                {
                    Image = null;
                }
            }
            catch
            {
                Image = null;
            }

            if (!isSuccess)
            {
                m_imgLoaded = null;
            }
            // The old image is disposed only after Image already points elsewhere, and the
            // inequality check keeps a newly loaded image alive.
            if (oldImage != null && oldImage != m_imgLoaded)
            {
                oldImage.Dispose();
            }

            return isSuccess;
        }

    }
}
