namespace PubDefault
{
    // The Basic edition under the name QEditor knows it by.
    public static class eFeatureDetail
    {
        public const SelvaRa.AppVersion Truncate = SelvaRa.AppVersion.Basic;
    }
}
