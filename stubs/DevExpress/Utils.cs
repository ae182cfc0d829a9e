// Stand-in for the DevExpress suite: image collections, formats, skins and shared option groups.
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, DateTime }

    public enum EditorShowMode { Default, MouseDown }

    /// <summary>The images of an ImageCollection as a resx stores them: one PNG strip of 16x16 images.</summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(Image strip)
        {
            Strip = strip;
        }

        public Image Strip { get; }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType) =>
            sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            value is byte[] bytes ? new ImageCollectionStreamer(new Bitmap(new MemoryStream(bytes))) : base.ConvertFrom(context, culture, value);
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        internal readonly ImageList ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public ImageList.ImageCollection Images => ImageList.Images;

        public ImageCollectionStreamer ImageStream
        {
            set => Images.AddStrip(value.Strip);
        }

        public void InsertGalleryImage(string name, string path, Image image, int index)
        {
            var images = Images.Cast<Image>().ToList();
            var keys = Images.Keys.Cast<string>().ToList();
            images.Insert(index, image);
            keys.Insert(index, name);
            Images.Clear();
            for (var i = 0; i < images.Count; i++)
            {
                Images.Add(keys[i], images[i]);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class FormatInfo
    {
        private readonly DataGridViewCellStyle _style;

        internal FormatInfo(DataGridViewCellStyle style)
        {
            _style = style;
        }

        public FormatType FormatType { get; set; }

        public string FormatString
        {
            get => _style.Format;
            set => _style.Format = value;
        }
    }

    public class ToolTipController : Component
    {
        /// <summary>
        /// Beyond joining the container it does nothing, so no tooltips are shown, unlike
        /// DevExpress's controller, which shows tooltips for the controls that use it.
        /// </summary>
        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }
    }

    // Option groups: the values are kept; nothing in the stand-in reads them.
    public class OptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class OptionsFind
    {
        public bool AllowFindPanel { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool ShowClearButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSearchNavButtons { get; set; }
        public int FindDelay { get; set; }
        public Data.Filtering.FilterCondition Condition { get; set; }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }
}

namespace DevExpress.Images
{
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();

        /// <summary>The gallery's art is not shipped: every path gives a blank 16x16 placeholder.</summary>
        public Image GetImage(string path) => new Bitmap(16, 16);
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The skin renderer is not rebuilt: the skin name is only kept.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = "DevExpress Style";

        public string ActiveSkinName => SkinName;
    }
}

namespace DevExpress.Data.Filtering
{
    public enum FilterCondition { Default, Contains }
}
