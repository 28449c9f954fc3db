// Stand-in for the AdMob plugin (namespace admob): no ad network is reached here. It keeps the names of
// the banners and native banners showing (shown until removed) and prints a line for each call.
using System;
using System.Collections.Generic;

namespace admob
{
    /// <summary>
    /// Stub singleton. Banner names are kept in sorted sets, so a name shown twice is held once and
    /// the lists print in name order. The margin and ad unit id arguments go unused.
    /// </summary>
    public enum AdPosition
    {
        BOTTOM_CENTER,
        TOP_LEFT
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        readonly int width;
        readonly int height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return width + "x" + height;
        }
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();

        readonly SortedSet<string> banners = new SortedSet<string>();
        readonly SortedSet<string> nativeBanners = new SortedSet<string>();

        public static Admob Instance()
        {
            return instance;
        }

        public IReadOnlyCollection<string> Banners => banners;
        public IReadOnlyCollection<string> NativeBanners => nativeBanners;

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name)
        {
            banners.Add(name);
            Console.WriteLine("admob: banner " + name + " shown (" + size + ", " + position + ")");
        }

        public void removeBanner(string name)
        {
            banners.Remove(name);
            Console.WriteLine("admob: banner " + name + " removed");
        }

        public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string adUnitId, string name)
        {
            nativeBanners.Add(name);
            Console.WriteLine("admob: native banner " + name + " shown (" + size + ", " + position + ")");
        }

        public void removeNativeBanner(string name)
        {
            nativeBanners.Remove(name);
            Console.WriteLine("admob: native banner " + name + " removed");
        }
    }
}
