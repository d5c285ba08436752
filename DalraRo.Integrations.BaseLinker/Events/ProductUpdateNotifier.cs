using ProductAISklep = DalraRo.Integrations.BaseLinker.Interface.IProduct;

namespace DalraRo.Integrations.BaseLinker.Events
{
    /// <summary>
    /// Delegat wywoływany w momencie zmiany statusu.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void Product_ChangedEventHandler(object sender, ProductChangedEventArgs e);

    public class ProductUpdateNotifier
    {
        /// <summary>
        /// Zdarzenie dotyczy aktualnie przetwarzanego produktu.
        /// </summary>
        public static event Product_ChangedEventHandler Product_Changed;

        /// <summary>
        /// Wywołuje zdarzenie aktulizuj produktu.
        /// </summary>
        /// <param name="sender">Wywolujący</param>
        /// <param name="e">Argument</param>
        void OnProduct_Changed(object sender, ProductChangedEventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate list even if
            // subscribers change concurrently.
            Product_ChangedEventHandler handler = Product_Changed;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Powiadamia o wszelkich zmianach produktu.
        /// </summary>
        /// <param name="sender">Wywolujący</param>
        /// <param name="product">Zaktualizowany produkt.</param>
        public static void NotifyUpdate(object sender, ProductAISklep product)
        {
            ProductChangedEventArgs arg = new ProductChangedEventArgs(product);
            // Each call creates a new notifier; subscribers live on the static event, not on this
            // instance.
            ProductUpdateNotifier notifier = new ProductUpdateNotifier();
            notifier.OnProduct_Changed(sender, arg);
        }
    }
}
