using DalraRo.Integrations.BaseLinker.Helpers;

namespace DalraRo.Integrations.BaseLinker.Events
{
    /// <summary>
    /// Delegat wywoływany w momencie zmiany statusu.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void MainImageInfo_ChangedEventHandler(object sender, MainImageInfoEventArgs e);

    public class ProductMainImageInfoNotifier
    {
        /// <summary>
        /// Zdarzenie dotyczy aktualnie przetwarzanego produktu.
        /// </summary>
        public static event MainImageInfo_ChangedEventHandler MainImageInfo_Changed;

        /// <summary>
        /// Wywołuje zdarzenie aktulizuj informacje o głownym zdjeciu informacji.
        /// </summary>
        /// <param name="sender">Wywolujący</param>
        /// <param name="e">Argument</param>
        void OnMainImageInfo_Changed(object sender, MainImageInfoEventArgs e)
        {
            // Copying the static event into a local before the null check means a handler removed
            // on another thread between the check and the call cannot cause a null reference.
            MainImageInfo_ChangedEventHandler handler = MainImageInfo_Changed;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Powiadamia o wszelkich zmianach produktu.
        /// </summary>
        /// <param name="sender">Wywolujący</param>
        /// <param name="imageInfo">Informacje o głownym zdjęciu informacji.</param>
        public static void NotifyUpdate(object sender, PictureGalleryImageInformation imageInfo)
        {
            MainImageInfoEventArgs arg = new MainImageInfoEventArgs(imageInfo);
            // A throwaway instance exists only to reach the instance raiser; the event is static,
            // so every subscriber gets the call whichever instance raises it.
            ProductMainImageInfoNotifier notifier = new ProductMainImageInfoNotifier();
            notifier.OnMainImageInfo_Changed(sender, arg);
        }
    }
}
