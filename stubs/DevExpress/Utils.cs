// Stand-in for DevExpress WinForms (DevExpress.Utils and DevExpress.Data): small working
// replacements built on System.Windows.Forms, holding only what the program's sources use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None }
    public enum HorzAlignment { Default }
    public enum VertAlignment { Default, Center }
    public enum ToolTipIconType { None, Hand, Information, Question, Warning }

    /// <summary>Only a parameter type; no rich tooltips are shown.</summary>
    public class SuperToolTip { }

    /// <summary>Serialized image blob of the designer; it cannot be decoded here, so it carries no images.</summary>
    public class ImageCollectionStreamer { }

    /// <summary>Which appearance values apply.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor, useBorderColor, useForeColor, useFont, useImageIndex, useImageList;
        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; owner.OnChanged(); } }
        public bool UseBorderColor { get => useBorderColor; set { useBorderColor = value; owner.OnChanged(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; owner.OnChanged(); } }
        public bool UseFont { get => useFont; set { useFont = value; owner.OnChanged(); } }
        public bool UseImageIndex { get => useImageIndex; set { useImageIndex = value; owner.OnChanged(); } }
        public bool UseImageList { get => useImageList; set { useImageList = value; owner.OnChanged(); } }
    }

    /// <summary>Colours, font and image of a control or part of it; setting a value also turns its Use flag on.</summary>
    public class AppearanceObject
    {
        private Color backColor, backColor2, borderColor, foreColor;
        private Font font;
        private int imageIndex = -1;
        private ImageCollection imageList;
        public AppearanceObject() { Options = new AppearanceOptions(this); }
        public event EventHandler Changed;
        public AppearanceOptions Options { get; }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; } }
        public LinearGradientMode GradientMode { get; set; }
        public Font Font { get => font; set { font = value; Options.UseFont = true; } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; Options.UseImageIndex = true; } }
        public ImageCollection ImageList { get => imageList; set { imageList = value; Options.UseImageList = true; } }
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Normal/hovered/pressed/disabled appearances of a bar or bar item.</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>A list of images. The designer's ImageStream cannot be decoded, so it holds none and
    /// the controls that name one of its images show none.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public Images Images { get; } = new Images();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The key names the designer gives the images of an ImageCollection.</summary>
    public class Images
    {
        public void SetKeyName(int index, string name) { }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending }
}

namespace DevExpress.Data.Extensions
{
    /// <summary>Placeholder: the program only imports this namespace.</summary>
    public static class DataExtensionsPlaceholder { }
}
