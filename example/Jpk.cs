// Job of 003 (JPK export): the module window, and the AutoMapper maps the host's JPK_MAG/JPK_V7M export uses.
using System.Windows.Forms;
using AutoMapper;
using DalraRo.Jpk.Export;
using SelroTro.Ogolne.Integracje.Accounting.Jpk;

namespace DalraRo.Example
{
    public static class Jpk
    {
        /// <summary>jpk: opens the JPK export window.</summary>
        public static void Window(string[] args) => Application.Run(new FmJpkExport(null));

        /// <summary>Database rows onto the JPK_MAG issues (WZ) and the JPK_V7M sales register.</summary>
        public static void Maps(IMapperConfigurationExpression cfg)
        {
            // DataWystawienia feeds both DataWZ and DataWydaniaWZ, so a WZ's issue date and
            // release date are always equal. Members not listed here fall back to AutoMapper's
            // same-name matching.
            cfg.CreateMap<JpkDokumentMagazynowy, WZWartosc>()
                .ForMember(d => d.NumerWZ, o => o.MapFrom(s => s.Numer))
                .ForMember(d => d.DataWZ, o => o.MapFrom(s => s.DataWystawienia))
                .ForMember(d => d.WartoscWZ, o => o.MapFrom(s => s.Wartosc))
                .ForMember(d => d.DataWydaniaWZ, o => o.MapFrom(s => s.DataWystawienia))
                .ForMember(d => d.OdbiorcaWZ, o => o.MapFrom(s => s.Odbiorca));
            // Each warehouse line maps to one WZ row: Indeks becomes the goods code, Jm the unit
            // and Wartosc the line value.
            cfg.CreateMap<JpkPozycjaMagazynowa, WZWiersz>()
                .ForMember(d => d.Numer2WZ, o => o.MapFrom(s => s.Numer))
                .ForMember(d => d.KodTowaruWZ, o => o.MapFrom(s => s.Indeks))
                .ForMember(d => d.NazwaTowaruWZ, o => o.MapFrom(s => s.Nazwa))
                .ForMember(d => d.IloscWydanaWZ, o => o.MapFrom(s => s.Ilosc))
                .ForMember(d => d.JednostkaMiaryWZ, o => o.MapFrom(s => s.Jm))
                .ForMember(d => d.CenaJednWZ, o => o.MapFrom(s => s.Cena))
                .ForMember(d => d.WartoscPozycjiWZ, o => o.MapFrom(s => s.Wartosc));
            // LpSprzedazy is ignored, so AutoMapper leaves it at its default and configuration
            // validation does not report it as unmapped. The K_ columns take net and VAT by rate,
            // for example NettoZw to K_10 and Netto23/Vat23 to K_19/K_20, and the NIP goes to
            // NrKontrahenta.
            cfg.CreateMap<JpkFakturaVat, SprzedazWiersz>()
                .ForMember(d => d.LpSprzedazy, o => o.Ignore())
                .ForMember(d => d.NrKontrahenta, o => o.MapFrom(s => s.KontrahentNip))
                .ForMember(d => d.NazwaKontrahenta, o => o.MapFrom(s => s.KontrahentNazwa))
                .ForMember(d => d.DowodSprzedazy, o => o.MapFrom(s => s.Numer))
                .ForMember(d => d.K_10, o => o.MapFrom(s => s.NettoZw))
                .ForMember(d => d.K_13, o => o.MapFrom(s => s.Netto0))
                .ForMember(d => d.K_15, o => o.MapFrom(s => s.Netto5))
                .ForMember(d => d.K_16, o => o.MapFrom(s => s.Vat5))
                .ForMember(d => d.K_17, o => o.MapFrom(s => s.Netto8))
                .ForMember(d => d.K_18, o => o.MapFrom(s => s.Vat8))
                .ForMember(d => d.K_19, o => o.MapFrom(s => s.Netto23))
                .ForMember(d => d.K_20, o => o.MapFrom(s => s.Vat23));
        }
    }
}
