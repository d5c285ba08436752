// Stand-in for the host program: its client of the supplier's price-list web service (a web
// reference in the host). It asks the service at Url over plain HTTP GET.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace SelroTro.MotoDB.WSMotoOfertaRef
{
    public class WSMotoOferta
    {
        private HttpWebRequest _zadanie;

        public string Url { get; set; }
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// The account's full offline retail price list: a header row, then one row per article.
        /// </summary>
        public string[] ZwrocCennikDetalOfflinePelny(string konto, string numerMotonet)
        {
            _zadanie = (HttpWebRequest)WebRequest.Create(Url + "/ZwrocCennikDetalOfflinePelny?konto="
                + Uri.EscapeDataString(konto) + "&motonet=" + Uri.EscapeDataString(numerMotonet));
            _zadanie.Timeout = Timeout;
            _zadanie.ReadWriteTimeout = Timeout;
            using (var odpowiedz = _zadanie.GetResponse())
            using (var czytnik = new StreamReader(odpowiedz.GetResponseStream(), Encoding.UTF8))
                return czytnik.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Cancels the request still in flight, if any.
        /// </summary>
        public void Abort() => _zadanie?.Abort();
    }
}
