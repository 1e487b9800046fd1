// Stand-in for the DevExpress printing library (XtraPrinting 15.2), which no package registry serves.
// Layout types shared by the reports, and the barcode symbologies, which encode through ZXing.Net.
using System;
using System.Collections.Generic;
using System.Text;
using ZXing;
using ZXing.Common;

namespace DevExpress.XtraPrinting
{
    /// <summary>Where text (or a barcode) sits in its box. Values match System.Drawing.ContentAlignment.</summary>
    public enum TextAlignment
    {
        TopLeft = 1, TopCenter = 2, TopRight = 4,
        MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64,
        BottomLeft = 256, BottomCenter = 512, BottomRight = 1024
    }

    public enum ImageSizeMode { Normal, StretchImage, AutoSize, CenterImage, ZoomImage, Squeeze }

    /// <summary>Inner spacing of a control, in units of Dpi (254: tenths of a millimetre).</summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
    }

    /// <summary>Print options of a report; stored only.</summary>
    public class PrintingSystemBase
    {
        public bool ShowMarginsWarning { get; set; } = true;
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public enum BarCodeOrientation { Normal, RotateLeft, RotateRight, UpsideDown }

    public enum QRCodeCompactionMode { Numeric, AlphaNumeric, Byte }

    public enum QRCodeVersion
    {
        AutoVersion, Version1, Version2, Version3, Version4, Version5, Version6, Version7, Version8, Version9, Version10,
        Version11, Version12, Version13, Version14, Version15, Version16, Version17, Version18, Version19, Version20,
        Version21, Version22, Version23, Version24, Version25, Version26, Version27, Version28, Version29, Version30,
        Version31, Version32, Version33, Version34, Version35, Version36, Version37, Version38, Version39, Version40
    }

    /// <summary>A symbology: turns text into a matrix of modules (one row for linear codes).</summary>
    public abstract class BarCodeGeneratorBase
    {
        internal abstract bool IsTwoDimensional { get; }

        internal abstract BitMatrix Encode(string text);

        internal static BitMatrix Encode(BarcodeFormat format, string text, IDictionary<EncodeHintType, object> hints)
        {
            var writer = new BarcodeWriter { Format = format };
            writer.Options.Width = 0;
            writer.Options.Height = 0;
            writer.Options.Margin = 0;
            foreach (var h in hints) writer.Options.Hints[h.Key] = h.Value;
            return writer.Encode(text);
        }
    }

    public class Code128Generator : BarCodeGeneratorBase
    {
        internal override bool IsTwoDimensional { get { return false; } }

        internal override BitMatrix Encode(string text)
        {
            return Encode(BarcodeFormat.CODE_128, text, new Dictionary<EncodeHintType, object>());
        }
    }

    /// <summary>QR code carrying UTF-8 text. Text too long for a fixed version is refused; AutoVersion takes the smallest that fits.</summary>
    public class QRCodeGenerator : BarCodeGeneratorBase
    {
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        public QRCodeVersion Version { get; set; } = QRCodeVersion.AutoVersion;

        internal override bool IsTwoDimensional { get { return true; } }

        internal override BitMatrix Encode(string text)
        {
            var hints = new Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.CHARACTER_SET, "UTF-8" },
                { EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.M },
            };
            if (Version != QRCodeVersion.AutoVersion) hints[EncodeHintType.QR_VERSION] = (int)Version;
            return Encode(BarcodeFormat.QR_CODE, text, hints);
        }
    }
}
