using System;
using System.Collections.Generic;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    /// <summary>
    /// Summary information about one picture of a fleet issue
    /// </summary>
    public class PictureInfo
    {
        #region Fields
        /// <summary>Unique ID of the picture</summary>
        public string Id { get; set; }

        /// <summary>Name</summary>
        public string Name { get; set; }

        /// <summary>Data type. Default is image/jpeg</summary>
        public string DataType { get; set; }

        /// <summary>The content id (if the picture is remote)</summary>
        public string ContentId { get; set; }

        /// <summary>The download URL of the image</summary>
        public string Url { get; set; }

        /// <summary>The issue or task id (or whatever else) that this picture is related to.
        /// Could be empty</summary>
        public string ReferenceId { get; set; }
        #endregion

        #region Override
        /// <summary>Convert to a human-readable text</summary>
        public override string ToString()
        {
            return ToString(true);
        }
        
        /// <summary>Convert to a human-readable text</summary>
        public string ToString(bool includeurl)
        {
            StringBuilder s = new StringBuilder();

            // The same separator as COL_SPLITCHAR; a field value that contains it shifts every
            // later field when read back.
            const char splitchar = 'ª';

            s.Append(Id == null ? string.Empty : Id);
            s.Append(splitchar);
            s.Append(Name == null ? string.Empty : Name);
            s.Append(splitchar);
            s.Append(DataType == null ? string.Empty : DataType);
            s.Append(splitchar);
            s.Append(ContentId == null ? string.Empty : ContentId);
            s.Append(splitchar);
            s.Append(ReferenceId == null ? string.Empty : ReferenceId);

            // Url goes last so text written without it still loads: FromString reads a sixth field
            // only when present.
            if(includeurl)
            {
                s.Append(splitchar);
                s.Append(Url == null ? string.Empty : Url);
            }

            return s.ToString();
        }
        
        /// <summary>Load the picture information from text</summary>
        public void FromString(string s)
        {
            const char splitchar = 'ª';

            // Needs at least five fields; fewer throws IndexOutOfRangeException. Null input throws
            // on Split.
            string[] ss = s.Split(splitchar);
            Id = ss[0];
            Name = ss[1];
            DataType = ss[2];
            ContentId = ss[3];
            ReferenceId = ss[4];

            // Url is left unchanged when absent, so reusing an instance keeps its old Url.
            if (ss.Length > 5)
            {
                Url = ss[5];
            }
        }
        #endregion

        #region Utils
        private const char COL_SPLITCHAR = 'ª';
        /// <summary>
        /// Separates pictures, while COL_SPLITCHAR separates fields within one picture; neither may
        /// appear in a value.
        /// </summary>
        private const char ROW_SPLITCHAR = '«';

        /// <summary>Convert a collection of pictures to text</summary>
        public static string ToString(IEnumerable<PictureInfo> pictures, bool includeurl)
        {
            StringBuilder s = new StringBuilder();

            // Rows are joined by ROW_SPLITCHAR with none before the first, e.g. "a«b«c" for three
            // pictures.
            foreach (var p in pictures)
            {
                // A picture whose text is empty leaves the builder empty, so the next one is
                // written without a separator.
                if (s.Length == 0)
                {
                    s.Append(p.ToString(includeurl));
                }
                else
                {
                    s.Append(ROW_SPLITCHAR);
                    s.Append(p.ToString(includeurl));
                }
            }

            return s.ToString();
        }

        /// <summary>Load a collection of pictures from text</summary>
        public static void FromString(List<PictureInfo> ls, string s)
        {
            // Empty or whitespace text adds nothing; existing items in the list are kept, since
            // pictures are only appended.
            if (string.IsNullOrWhiteSpace(s)) return;

            string[] ss = s.Split(ROW_SPLITCHAR);

            for (int i = 0; i < ss.Length; ++i)
            {
                var p = new PictureInfo();
                p.FromString(ss[i]);
                ls.Add(p);
            }
        }
        #endregion
    }
}
