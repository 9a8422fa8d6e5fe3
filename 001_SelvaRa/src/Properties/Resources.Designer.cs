using System;
using System.Drawing;
using System.Resources;

namespace SelvaRa.Properties
{
    /// <summary>
    /// The program's resources (Resources.resx): the images of the forms and the licence key list.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new ResourceManager("SelvaRa.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string mctest
        {
            get { return ResourceManager.GetString("mctest"); }
        }

        private static Bitmap Image(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name);
        }

        internal static Bitmap about { get { return Image("about"); } }
        internal static Bitmap add { get { return Image("add"); } }
        internal static Bitmap add1 { get { return Image("add1"); } }
        internal static Bitmap back { get { return Image("back"); } }
        internal static Bitmap chart { get { return Image("chart"); } }
        internal static Bitmap chuyen_kq { get { return Image("chuyen_kq"); } }
        internal static Bitmap DELETE { get { return Image("DELETE"); } }
        internal static Bitmap dongy2 { get { return Image("dongy2"); } }
        internal static Bitmap edit { get { return Image("edit"); } }
        internal static Bitmap exam { get { return Image("exam"); } }
        internal static Bitmap export { get { return Image("export"); } }
        internal static Bitmap gan_deu { get { return Image("gan_deu"); } }
        internal static Bitmap gtk_paste { get { return Image("gtk_paste"); } }
        internal static Bitmap Help3 { get { return Image("Help3"); } }
        internal static Bitmap hoanvi { get { return Image("hoanvi"); } }
        internal static Bitmap hoanvi2 { get { return Image("hoanvi2"); } }
        internal static Bitmap import { get { return Image("import"); } }
        internal static Bitmap kedit { get { return Image("kedit"); } }
        internal static Bitmap Loc { get { return Image("Loc"); } }
        internal static Bitmap lock1 { get { return Image("lock1"); } }
        internal static Bitmap ma_de { get { return Image("ma_de"); } }
        internal static Bitmap make_print { get { return Image("make_print"); } }
        internal static Bitmap mohinh1 { get { return Image("mohinh1"); } }
        internal static Bitmap mon_thi { get { return Image("mon_thi"); } }
        internal static Bitmap off { get { return Image("off"); } }
        internal static Bitmap open { get { return Image("open"); } }
        internal static Bitmap picerror { get { return Image("picerror"); } }
        internal static Bitmap print { get { return Image("print"); } }
        internal static Bitmap printer { get { return Image("printer"); } }
        internal static Bitmap restore2 { get { return Image("restore2"); } }
        internal static Bitmap SBD { get { return Image("SBD"); } }
        internal static Bitmap scan { get { return Image("scan"); } }
        internal static Bitmap score { get { return Image("score"); } }
        internal static Bitmap swap { get { return Image("swap"); } }
        internal static Bitmap system { get { return Image("system"); } }
        internal static Bitmap ts_import { get { return Image("ts_import"); } }
        internal static Bitmap ts_loc { get { return Image("ts_loc"); } }
        internal static Bitmap undo { get { return Image("undo"); } }
        internal static Bitmap unlock { get { return Image("unlock"); } }
        internal static Bitmap Xem_hinh { get { return Image("Xem_hinh"); } }
        internal static Bitmap xuatdapan_ { get { return Image("xuatdapan_"); } }
        internal static Bitmap zip { get { return Image("zip"); } }
    }
}
