using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace DalraRo.Integrations.BaseLinker.Helpers
{
    /// <summary>
    /// Klasa obsługująca obrazy używane do importu, konwersje pomiędzy stringiem a plikiem tymczasowym
    /// </summary>
    public static class ImageHelpers
    {
        /// <summary>
        /// The counter is shared by all callers of UrlToTempImageFile and caps its recursive
        /// retries; parallel downloads would share it.
        /// </summary>
        private static int retryCounter = 0;
        /// <summary>
        /// Every path created here is recorded so that DeleteTempFiles can remove it later. The
        /// list is not synchronized.
        /// </summary>
        private static List<string> _tempFiles = new List<string>();

        /// <summary>
        /// Only this exact host counts as a BaseLinker image address in GetImageStringType.
        /// </summary>
        private static string STR_UPLOAD_BASELINKER = "upload.cdn.baselinker.com";


        /// <summary>
        /// Metoda służy do konwersji pliku obrazu na tablice bajtów oraz stringa Base64
        /// </summary>
        /// <param name="path">ścieżka do pliku</param>
        /// <returns></returns>
        public static string ImageToBase64(string path)
        {
            // A missing file gives null instead of an exception.
            if (!File.Exists(path))
            {
                return null;
            }

            using (System.Drawing.Image image = System.Drawing.Image.FromFile(path))
            {
                using (MemoryStream m = new MemoryStream())
                {
                    // Saving in RawFormat keeps the source encoding, so the Base64 text holds the
                    // same format as the file.
                    image.Save(m, image.RawFormat);
                    byte[] imageBytes = m.ToArray();

                    return Convert.ToBase64String(imageBytes);
                }
            }
        }
        /// <summary>
        /// Metoda służy do konwersji stringa w Base64 na obraz
        /// </summary>
        /// <param name="base64String"></param>
        /// <returns></returns>
        public static System.Drawing.Image Base64ToImage(string base64String)
        {
            if (string.IsNullOrEmpty(base64String))
            {
                return null;
            }

            // Throws FormatException when the text is not valid Base64.
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);
            ms.Write(imageBytes, 0, imageBytes.Length);
            // The stream is not disposed, because GDI+ needs it open for as long as the image
            // lives.
            return System.Drawing.Image.FromStream(ms, true);
        }

        /// <summary>
        /// Metoda która służy do zaciągnięcia zdjęcia i zapisania w folderze tymczasowym.
        /// Do ścieżki tymczasowej jest dodawany rozszerzenie które wyszczególnia tym samym typ obrazu.
        /// </summary>
        /// <param name="url">Adres URL</param>
        /// <param name="fileName">Nazwa pliku tymczasowego (bez rozszerzenia)</param>
        /// <param name="extension">Rozszerzenie pliku, domyślnie ustawione na nazwe.</param>
        /// <returns>Scieżka do pliku tymczasowego</returns>
        public static string UrlToTempImageFile(string url, string fileName = "",string extension = "Origin")
        {
            if (string.IsNullOrEmpty(fileName))
            {
                // A GUID name keeps parallel downloads apart and is longer than 36 characters with
                // its extension, which DeleteTempFiles requires.
                fileName = Guid.NewGuid().ToString();
            }

            var tempPath = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), fileName), extension);
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    // https://stackoverflow.com/questions/28286086/default-securityprotocol-in-net-4-5
                    // [HttpClient throws ''The underlying connection was closed - An unexpected error occurred on a send' when using HTTPS URL]
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; 
                    webClient.DownloadFile(url, tempPath);
                }

                // On success the path is recorded. The retry branch records it again, so a path
                // can appear more than once in the list.
                _tempFiles.Add(tempPath);
                return tempPath;
            }
            catch (Exception ex)
            {
                // 24-07-2020
                // bywa że webclient przestaje "dogadywać się z serwerem"
                // w tym miejscu sprawdzam czy serwer zwrócił wyjątek zabroniono
                // i jeżeli tak robię SLEEP (zatrzymanie wątku na 500ms)
                // potem ponawiam próbę pobrania
                if (ex.Message.Contains("(403) Zabronione"))
                {
                    // Only a 403 error with this message text pauses 500 ms before the retry. The
                    // check depends on the language of the exception message.
                    Thread.Sleep(500);
                }
                // aby uniknąć nieskończonej pętli używam licznika wykonań.
                if (retryCounter < 5)
                {
                    retryCounter++;
                    var tmp = UrlToTempImageFile(url, fileName, extension);

                    // The counter is reset once the retry chain is done, so the next download
                    // starts again from zero.
                    retryCounter = 0;
                    _tempFiles.Add(tmp);
                    return tmp;
                }
                retryCounter = 0;
                return string.Empty;

            }
        }

        /// <summary>
        /// Metoda obsługująca stringi zwracane z BaseLinker, zapisuje obraz w folderze tymczasowym i zwraca adres na którym się znajduje.
        /// </summary>
        /// <param name="base64String">String zawierającu obraz w Base64</param>
        /// <param name="fileName">Nazwa pod którą zostanie zapisany plik (bez rozszerzenia)</param>
        /// <param name="extension">Rozszerzenie </param>
        /// <returns>Adres do pliku tymczasowego</returns>
        public static string Base64ToTempImageFile(string base64String, string fileName = "", string extension = "Origin")
        {
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Guid.NewGuid().ToString();
            }

            var tempPath = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), fileName),extension);

            // A null or empty input makes Base64ToImage return null, and this method then returns
            // null.
            using (Image img = Base64ToImage(base64String))
            {
                if (img == null)
                {
                    return null;
                }
                // Save with no format given writes PNG whatever the extension is. The path is
                // recorded for DeleteTempFiles.
                img.Save(tempPath);
                if (!File.Exists(tempPath))
                {
                    return null;
                }
                _tempFiles.Add(tempPath);
                return tempPath;
            }
        }

        /// <summary>
        /// Metoda służąca do konwersji pliku lokalnego do pliku tymczasowego
        /// </summary>
        /// <param name="originalPath">Ścieżka do pliku z którego wykonywana jest kopia</param>
        /// <param name="FileName">Nazwa tworzonego pliku tymczasowego</param>
        /// <returns>Ścieżka do pliku tymczasowego</returns>
        public static string ToTempImageFile(string originalPath, string FileName = "", string extension = "")
        {
            try
            {
                if (string.IsNullOrEmpty(FileName))
                {
                    FileName = Guid.NewGuid().ToString();
                }
                // An empty extension makes Path.ChangeExtension leave the file with no extension,
                // so DeleteTempFiles will skip it.
                var tempPath = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), FileName), extension);
                if (File.Exists(originalPath))
                {
                    // Overwrites any earlier copy that has the same name.
                    File.Copy(originalPath, tempPath, true);
                    _tempFiles.Add(tempPath);
                    return tempPath;
                }
                return null;
            }
            catch (Exception ex)
            {

                // Rethrowing with throw ex resets the stack trace to this line.
                throw ex;
            }
        }
        /// <summary>
        /// Metoda tworzy plik thumb na podstawie oryginalnego pliku
        /// </summary>
        /// <param name="imageInfo">Obiekt informacji o wybranym obrazie</param>
        /// <param name="width">Szerokosc miniatury, poj. wiecej niz 0</param>
        /// <param name="height">Wysokosc miniatury, poj. wiecej niz 0</param>
        /// <returns></returns>
        public static string GenerateThumb(PictureGalleryImageInformation imageInfo, double width, double height)
        {
            // Only OriginalPath is read. A null imageInfo throws.
            if (string.IsNullOrEmpty(imageInfo.OriginalPath))
            {
                return string.Empty;
            }

            using (Image image = Image.FromFile(imageInfo.OriginalPath))
            {

                double ratio = 0;

                // The longer side decides the scale. A width or height of 0 is replaced by 1 to
                // avoid division by zero.
                if (image.Size.Width > image.Size.Height)
                {
                    ratio = (image.Size.Width / (width == 0 ? 1 : width));
                }
                else
                {
                    ratio = (image.Size.Height / (height == 0 ? 1 : height));
                }


                // A ratio under 1 is raised to 1, so the thumbnail never grows. Example: 2000x1000
                // with width 200 gives ratio 10 and a 200x100 thumbnail.
                int thumbWidth = Convert.ToInt32(image.Size.Width / (ratio < 1 ? 1 : ratio));
                int thumbHeight = Convert.ToInt32(image.Size.Height / (ratio < 1 ? 1 : ratio));

                using (Image thumb = image.GetThumbnailImage(thumbWidth, thumbHeight, () => false, IntPtr.Zero))
                {
                    // The .thumb extension and the GUID name are what make this file pass the
                    // DeleteTempFiles filter.
                    imageInfo.ThumbinailPath = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), "thumb");
                    thumb.Save(imageInfo.ThumbinailPath);
                }
                _tempFiles.Add(imageInfo.ThumbinailPath);
                return imageInfo.ThumbinailPath;
            }
        }
        /// <summary>
        /// Reprezentuje rodzaj danych przekazanych w stringu zdjecia (<see cref="ImageStringType"/>
        /// </summary>
        /// <param name="imageString"></param>
        /// <returns></returns>
        public static ImageStringType GetImageStringType(string imageString)
        {
            // Only absolute http or https addresses count as URLs. Anything else is checked as a
            // local path.
            if (Uri.TryCreate(imageString, UriKind.Absolute, out Uri result)
                        && (result.Scheme == Uri.UriSchemeHttp
                        || result.Scheme == Uri.UriSchemeHttps))
            {
                if (result.Host == STR_UPLOAD_BASELINKER)
                {
                    return ImageStringType.BaseLinkerUrl;
                }
                return ImageStringType.Url;
            }
            else if (File.Exists(imageString))
            {
                return ImageStringType.LocalFile;
            }
            return ImageStringType.NotRecognized;
        }
        /// <summary>
        /// Metoda zwraca index obrazka na podstawie linka.
        /// </summary>
        /// <param name="baseLinkerUrl">adres z bazę BaseLinker</param>
        /// <returns></returns>
        public static int GetBaseLinkerImageIndex(string baseLinkerUrl)
        {
            // Returns -1 when the text is not an absolute http(s) address.
            if (!(Uri.TryCreate(baseLinkerUrl, UriKind.Absolute, out Uri result)
                        && (result.Scheme == Uri.UriSchemeHttp
                        || result.Scheme == Uri.UriSchemeHttps)))
            {
                return -1;
            }
            // baza danych wykorzystuje rozproszonego photobucketa, w zwiazu z tym nie mozna polegac na samym fakcie ze obrazek jest na hoście  w BaseLinkerze
            // <scheme>://hostname:port/<cdn folder>/...

            string fileName = result.Segments[result.Segments.Length - 1];

            // The index is the text between the first underscore and the last dot of the file
            // name. Example: 12_3.jpg gives 3.
            int start = fileName.IndexOf('_') + 1;
            int end = fileName.LastIndexOf('.');

            // A file name with no dot gives end -1, which fails this check.
            if (end - start < 0)
            {
                return -1;
            }

            // A .jpg on the upload host with no underscore is treated as the first image, index 0.
            if (start == 0 && fileName.Contains(".jpg") && baseLinkerUrl.Contains(STR_UPLOAD_BASELINKER))
            {
                return 0;
            }

            int index;
            if (int.TryParse(fileName.Substring(start,end - start), out index))
            {
                // Indexes above 15 count as invalid.
                if (index > 15)
                {
                    return -1;
                }
                return index;
            }

            return -1;
        }
        #region Normalize

        /// <summary>
        /// Metoda zwracająca plik, w którym <b>zmniejszono wymiary oraz złagodzono współczynnik skalowania</b>.
        /// </summary>
        /// <param name="filePath">Ścieżka do pliku wejściowego</param>
        /// <param name="newPath">Ścieżka do pliku wyjściowego</param>
        /// <param name="quality">Jakość pliku wyjściowego</param>
        /// <param name="maxWidth">Maksymalna szerokość w pikselach</param>
        /// <param name="maxHeight">Maksymalna wysokość w pikselach</param>
        /// <returns>Ścieżka do pliku wyjściowego</returns>
        public static string NormalizeImage(string filePath, string newPath = "", int quality = 100, int maxWidth = 2560, int maxHeight = 2560)
        {
            bool isSameFile = false;
            string originalNewPath = newPath;
            // Writing over the input is done through a temp file, filePath + "_1", which is copied
            // back at the end.
            if (newPath == string.Empty || filePath == newPath)
            {
                newPath = filePath + "_1";
                isSameFile = true;
            }

            using (Image image = Image.FromFile(filePath))
            {
                // Get the image's original width and height
                int originalWidth = image.Width;
                int originalHeight = image.Height;

                // To preserve the aspect ratio
                float ratioX = (float)maxWidth / (float)originalWidth;
                float ratioY = (float)maxHeight / (float)originalHeight;
                // The smaller ratio keeps both sides within the limits and keeps the aspect ratio.
                // Example: 5120x2560 gives 0.5 and 2560x1280.
                float ratio = Math.Min(ratioX, ratioY);

                // New width and height based on aspect ratio
                int newWidth = (int)(originalWidth * ratio);
                int newHeight = (int)(originalHeight * ratio);

                // Images that are already smaller are never enlarged.
                if (ratio > 1f)
                {
                    newWidth = originalWidth;
                    newHeight = originalHeight;
                }

                // 24bppRgb drops transparency; the output is always JPEG.
                using (System.Drawing.Bitmap newImage = new System.Drawing.Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                {
                    using (Graphics graphics = Graphics.FromImage(newImage))
                    {
                        graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        graphics.DrawImage(image, 0, 0, newWidth, newHeight);
                    }

                    var jpegEncoder = GetEncoderInfo(System.Drawing.Imaging.ImageFormat.Jpeg);
                    var encoder = System.Drawing.Imaging.Encoder.Quality;
                    var encoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                    var encoderParameter = new System.Drawing.Imaging.EncoderParameter(encoder, (long)quality);
                    encoderParameters.Param[0] = encoderParameter;
                    // The file is always JPEG, whatever extension newPath has.
                    newImage.Save(newPath, jpegEncoder, encoderParameters);
                }

            }

            FileInfo fi = new FileInfo(newPath);
            // Anything over 1 MB is encoded again from the source at 5 points lower quality, until
            // it fits.
            if (ConvertBytesToMegabytes(fi.Length) > 1)
            {
                // Each retry decodes the original filePath again, so quality losses do not build
                // up across attempts.
                newPath = NormalizeImage(filePath, newPath, quality - 5, maxWidth, maxHeight);
            }

            if (isSameFile)
            {
                File.Copy(newPath, filePath, true);
                File.Delete(newPath);

                if (originalNewPath != string.Empty)
                {
                    newPath = originalNewPath;
                }
                else
                {
                    newPath = filePath;
                }
            }
            _tempFiles.Add(newPath);
            return newPath;
        }

        private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(System.Drawing.Imaging.ImageFormat format)
        {
            // This takes the decoder list, which has the same format GUID as the encoder needed
            // for the JPEG save.
            return System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders().SingleOrDefault(c => c.FormatID == format.Guid);
        }

        private static double ConvertBytesToMegabytes(long bytes)
        {
            // Example: 1048576 bytes gives 1.0.
            return (bytes / 1024f) / 1024f;
        }
        #endregion

        /// <summary>
        /// Usuwa wszystkie pliki tymczasowe
        /// </summary>
        /// <returns>ilość zwolnionego miejsca</returns>
        public static string DeleteTempFiles()
        {
            if (_tempFiles == null || _tempFiles.Count == 0)
            {
                return string.Empty;
            }
            // A snapshot is taken because entries are removed from _tempFiles during the loop.
            var tempFiles = _tempFiles.Where(x => !string.IsNullOrEmpty(x)).Select(x => new FileInfo(x)).ToArray();

            int numberOfdeletedFiles = 0;

            int numberOffiles = tempFiles.Count();
            // totalSize counts every recorded file, including those the filters below skip.
            long totalSize = tempFiles.Sum(file => file.Exists ? file.Length : 0L);

            long totalSizeDeleted = 0;
            foreach (FileInfo file in tempFiles)
            {
                // Only the extensions this class gives (.thumb, .Origin, .temp) are deleted; any
                // other file is left alone.
                if (!(file.Name.EndsWith(".thumb") || file.Name.EndsWith(".Origin") || file.Name.EndsWith(".temp")))
                {
                    continue;
                }
                // Names of 36 characters or fewer are skipped, which keeps files without a GUID
                // name, since a GUID is 36 characters.
                if (file.Name.Length <= 36)
                {
                    continue;
                }

                if (!File.Exists(file.FullName))
                {
                    _tempFiles.Remove(file.FullName);
                    continue;
                }

                var fileSize = file.Length;
                try
                {
                    File.Delete(file.FullName);
                    totalSizeDeleted += fileSize;
                    _tempFiles.Remove(file.FullName);
                    numberOfdeletedFiles++;
                }
                catch (IOException)
                {
                    continue;
                }

            }

            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine($"- usunięto łącznie {numberOfdeletedFiles} z {numberOffiles} plików tymczasowych");
            // Megabytes are cut off when cast to int, so anything under 1 MB shows as 0.
            stringBuilder.AppendLine($"Zwolniono : {(int)ConvertBytesToMegabytes(totalSizeDeleted)}MB z {(int)ConvertBytesToMegabytes(totalSize)}MB");



            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// Klasa reprezentuje informacje o obrazie, w tym jego lokalizacje, miniaturke,
    /// Nazwe (url) na bazie Baselinker'a.
    /// Jest przystosowana do XMLSerializera.
    /// </summary>
    [Serializable]
    public class PictureGalleryImageInformation
    {
        #region Private Fields
        private int? _index;
        #endregion

        /// <summary>
        /// Oryginalna ścieżka obrazu - opcjonalnie wymagane dla <see cref="ImageStringType.LocalFile"/>
        /// </summary>
        public string OriginalPath { get; set; }
        /// <summary>
        /// Ścieżka obrazu "tymczasowego", w folderze Temp, <b>a nie w BaseLinkerze</b>.
        /// </summary>
        public string TempPath { get; set; }
        /// <summary>
        /// Ścieżka do Miniaturki Obrazu,
        /// </summary>
        public string ThumbinailPath { get; set; }
        /// <summary>
        /// Nazwa obrazu.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Automatycznie wylicza Index na podstawie nazwy obrazu z BaseLinkera
        /// </summary>
        public int? Index
        {
            get
            {
                // The index is worked out once from Name and kept; changing Name later does not
                // update it.
                if (_index == null)
                {
                    _index = GetIndex(Name);
                }
                return _index;
            }
        }

        /// <summary>
        /// Metoda pozwala wyliczyc manualnie index
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetIndex(string name)
        {
            if (ImageHelpers.GetImageStringType(name) != ImageStringType.BaseLinkerUrl)
            {
                // -2 means Name is not a BaseLinker address; -1 comes from a BaseLinker address
                // whose index could not be read.
                return -2;
            }
            return ImageHelpers.GetBaseLinkerImageIndex(name);
        }

        /// <summary>
        /// Zwraca opis obiektu
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine("OriginalPath \t: " + (OriginalPath ?? "null"));
            stringBuilder.AppendLine("TempPath \t\t: " + (TempPath ?? "null"));
            stringBuilder.AppendLine("ThumbinailPath \t: " + (ThumbinailPath ?? "null"));
            stringBuilder.AppendLine("Name \t\t\t: " + (Name ?? "null"));

            return stringBuilder.ToString();
        }
        /// <summary>
        /// Zwraca informacja o tym czy obiekt jest pusty
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(OriginalPath)
                && string.IsNullOrEmpty(TempPath)
                && string.IsNullOrEmpty(ThumbinailPath)
                && string.IsNullOrEmpty(Name);
        }
    }

}
