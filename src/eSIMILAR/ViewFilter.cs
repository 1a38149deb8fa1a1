using System;
using System.IO;
using System.Reflection;

namespace eSIMILAR
{
    // A filter of the result list (FileListForm2's filter menu and FilterDialog); saved with the filters of OptionsForm2.
    [Serializable]
    public sealed class ViewFilter
    {
        public string FilterName = string.Empty;
        public int FilterVersion;
        public bool FileName;
        public int NameMode;
        public bool FileSize;
        public int SizeMode;
        public bool FileUpdate;
        public int UpdateMode;
        public DateTime UpdateStart = DateTime.Now;
        public DateTime UpdateEnd = DateTime.Now;
        public bool FileCreate;
        public int CreateMode;
        public DateTime CreateStart = DateTime.Now;
        public DateTime CreateEnd = DateTime.Now;
        public bool FileAttribute;
        public FileAttributes AttributeMode;
        public bool FileStatus;
        public int StatusMode;
        public bool PictureSize;
        public int PictureSizeMode;
        public bool PictureAspect;
        public int PictureAspectMode;
        public bool PictureType;
        public int PictureTypeMode;
        public bool MusicRate;
        public int MusicRateMode;
        public bool MusicSample;
        public int MusicSampleMode;
        public bool MusicType;
        public int MusicTypeMode;
        public bool CheckOff;
        public bool CheckAnd;
        public bool CheckEqual;

        public ViewFilter()
        {
        }

        public ViewFilter(string name)
        {
            FilterName = name;
        }

        public ViewFilter(ViewFilter source)
        {
            foreach (FieldInfo field in typeof(ViewFilter).GetFields())
            {
                field.SetValue(this, field.GetValue(source));
            }
        }
    }

    // The modes of ViewFilter are ints, the numbers FileListForm2's filter menu sets and MatchesFilter reads;
    // FilterDialog's radio buttons name them here (each first radio is "larger", the second "smaller").
    public static class TextMode { public const int Normal = 3, Regular = 2, Include = 4, Exclude = 5; }
    public static class SizeMode { public const int Larger = 1, Smaller = 0, Greater = 2, Between = 3; }
    public static class DateMode { public const int After = 1, Before = 0, Expired = 2, OutDated = 3, Between = 4; }
    public static class StatusMode { public const int None = 0, UnWatched = 1; }
    public static class PictureSizeMode { public const int HD = 1, VGA = 0, TV = 2, OTHER = 3; }
    public static class PictureAspectMode { public const int Normal = 2, Wide = 3; }
    public static class PictureTypeMode { public const int JPEG = 2, Bitmap = 3; }
    public static class MusicRateMode { public const int HR = 1, HQ = 0, MQ = 2, LQ = 3; }
    public static class MusicSampleMode { public const int Max = 1, High = 0, Middle = 2, Low = 3; }
    public static class MusicTypeMode { public const int MOT = 2, CBR = 3; }
}
