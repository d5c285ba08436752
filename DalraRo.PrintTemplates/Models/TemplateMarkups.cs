/*
 * Holds the fixed tag ids, attribute names, separators and XPath selectors used to find parts of
 * an HTML print template, and turns image tag ids into img src and style values. GetImageSrc picks
 * the matching image data from the print settings by tag id. It passes that data, with the
 * caller's placeholder, to one of two HandleImageSource overloads, which build a base64 data URI
 * or fall back to the placeholder. GetImageStyle gives size limits for the two logo tags.
 */
using System;
using SelroTro.Ogolne.Dto.Prints;

namespace DalraRo.PrintTemplates.Models
{
    public static class TemplateMarkups
    {

        /// <summary>
        /// These four ids are const rather than properties because the switch case labels below
        /// need compile-time constants.
        /// </summary>
        public const string ImageLogoId = "img_logo"; // tag dla pierwszego logotypu w szablonie
        public const string ImageLogoKrdId = "img_logo_krd"; // tag dla drugiego logotypu w szablonie
        public const string ImageLogoBarCodedId = "img_logo_barcode"; // tag dla trzeciego logotypu w szablonie
        public const string ImageQRCodeKsef = "img_QRKsef"; // tag dla czwartego logotypu w szablonie

        public static char ObjectSeparator { get { return '-'; } }

        public static string Method { get { return "_meth"; } }
        public static string PropertySeparator { get { return "__"; } }
        public static string Iterator { get { return "iterator"; } }
        public static string InvoiceIterator { get { return "InvoicesIterator"; } }


        public static string DocTablePosNodeSelector { get { return string.Format("//table[@id='{0}']", MainTablePosId); } }
        public static string DocTableInvoiceNodeSelector { get { return string.Format("//table[@id='{0}']", InvoicesTableId); } }
        public static string DocSummaryTableNodeSelector { get { return string.Format("//table[@id='{0}']", SummaryTableId); } }

        public static string MainTablePosId { get { return "table_pos"; } }
        public static string SummaryTableId { get { return "table_summary"; } }
        public static string InvoicesTableId { get { return "table_invoices"; } }

        public static string ImagePrefix { get { return "img_"; } }
        public static string ImgSrcBase64Declaration { get { return "data:image/jpeg;base64,"; } }
        public static string ImgStyleLogo { get { return "max-width: 150px; max-height: 60px;"; } }
        public static string ImgStyleLogoKrd { get { return "max-width: 200px; max-height: 90px;"; } }

        public static string AttName { get { return "custom_name"; } }
        public static string AttSection { get { return "custom_section"; } }

        public static string SectionLabelPrefix { get { return "label_"; } }

        /// <summary>
        /// Non-empty bytes are base64-encoded behind the jpeg data URI prefix, e.g. bytes {1,2,3}
        /// give data:image/jpeg;base64,AQID. Otherwise a non-empty placeholder is taken as base64
        /// text and only gets the prefix. With no placeholder the src is empty.
        /// </summary>
        private static string HandleImageSource(byte[] imageData, string placeHolder)
        {
            if (imageData != null && imageData.Length > 0)
            {
                return $"{ImgSrcBase64Declaration}{Convert.ToBase64String(imageData)}";
            }
            return !string.IsNullOrEmpty(placeHolder)
                ? $"{ImgSrcBase64Declaration}{placeHolder}"
                : string.Empty;
        }

        /// <summary>
        /// Non-empty string data is returned unchanged with no prefix added, so it is used as the
        /// src exactly as given; the placeholder fallback matches the byte overload.
        /// </summary>
        private static string HandleImageSource(string imageData, string placeHolder)
        {
            if (imageData != null && imageData.Length > 0)
            {
                return imageData;
            }
            return !string.IsNullOrEmpty(placeHolder)
                ? $"{ImgSrcBase64Declaration}{placeHolder}"
                : string.Empty;
        }

        /// <summary>
        /// A null settings object still yields the placeholder, and the cast on each null chooses
        /// which overload runs. Unknown ids give an empty string.
        /// </summary>
        public static string GetImageSrc(string nodeId, PrintsSettingsDTO settings, string logoPlaceholder = "", string logoKrdPleaceholder = "", string imgBarCodePlaceHoleder = "")
        {
            switch (nodeId)
            {
                case ImageLogoId: return settings == null
                    ? HandleImageSource(null as string, logoPlaceholder)
                    : HandleImageSource(settings.logo, logoPlaceholder);

                case ImageLogoKrdId: return settings == null
                    ? HandleImageSource(null as byte[], logoKrdPleaceholder)
                    : HandleImageSource(settings.logoKrd, logoKrdPleaceholder);

                case ImageLogoBarCodedId: return settings == null
                    ? HandleImageSource(null as byte[], imgBarCodePlaceHoleder)
                    : HandleImageSource(settings.logoBarCode, imgBarCodePlaceHoleder);

                // The QR tag passes no placeholder, so without QR data its src is empty.
                case ImageQRCodeKsef: return settings == null
                    ? HandleImageSource(null as byte[], "")
                    : HandleImageSource(settings.logoQRKsef, "");

                default: return string.Empty;
            }
        }

        /// <summary>
        /// Only the first two logo tags get a size limit; every other id, including barcode and QR,
        /// gets an empty style.
        /// </summary>
        public static string GetImageStyle(string nodeId)
        {
            switch (nodeId)
            {
                case ImageLogoId: return ImgStyleLogo;
                case ImageLogoKrdId: return ImgStyleLogoKrd;
                default: return "";
            }

        }
    }
}
