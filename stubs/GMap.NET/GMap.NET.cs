// Stand-in for GMap.NET, which no package registry here serves. It holds only what
// common.FindGeoLocationAddress uses: GetPlacemark asks the geocoding service at the program's
// geocodeURL setting for the point and returns its first address.
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace GMap.NET
{
    public enum GeoCoderStatusCode
    {
        G_GEO_SUCCESS,
        G_GEO_UNKNOWN_ADDRESS
    }

    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; }
        public double Lng { get; }
    }

    public class Placemark
    {
        public Placemark(string address)
        {
            Address = address;
        }

        public string Address { get; }
    }
}

namespace GMap.NET.MapProviders
{
    public class GoogleMapProvider
    {
        /// <summary>
        /// Returns the first formatted_address of the answer with G_GEO_SUCCESS, or null with
        /// G_GEO_UNKNOWN_ADDRESS when the service names none. Network errors reach the caller.
        /// </summary>
        public Placemark GetPlacemark(PointLatLng point, out GeoCoderStatusCode status)
        {
            string url = ConfigurationManager.AppSettings["geocodeURL"] + "?latlng="
                + point.Lat.ToString(CultureInfo.InvariantCulture) + ","
                + point.Lng.ToString(CultureInfo.InvariantCulture) + "&sensor=false";
            XElement address = XDocument.Parse(new WebClient().DownloadString(url)).Descendants("formatted_address").FirstOrDefault();
            if (address == null || address.Value == "")
            {
                status = GeoCoderStatusCode.G_GEO_UNKNOWN_ADDRESS;
                return null;
            }
            status = GeoCoderStatusCode.G_GEO_SUCCESS;
            return new Placemark(address.Value);
        }
    }

    public static class GMapProviders
    {
        public static readonly GoogleMapProvider GoogleMap = new GoogleMapProvider();
    }
}
