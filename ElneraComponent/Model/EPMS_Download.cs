using System;

namespace ElneraComponent.Model
{
    /// <summary>An uploaded file (table EPMS_Download), found by Download_Code.</summary>
    public class EPMS_Download
    {
        public int Download_ID { get; set; }
        public string Download_Code { get; set; }
        public string Download_FileName { get; set; }
        public string Download_FilePath { get; set; }
    }
}
