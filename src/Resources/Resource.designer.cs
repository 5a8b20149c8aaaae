// Made from Resources/ in aapt's numbering, as the Android build would make it.
namespace garrarex
{
    public class Resource
    {
        public class Drawable { public const int figure = 0x7f020000; }
        public class Layout { public const int activity_main = 0x7f030000; }

        public class Raw
        {
            public const int mahgrav = 0x7f040000, motharof = 0x7f040001, nsample = 0x7f040002,
                ourdownloads = 0x7f040003, rehemna = 0x7f040004, waha = 0x7f040005;
        }

        public class String { public const int app_name = 0x7f050000, adunit_full = 0x7f050001; }

        public class Id
        {
            public const int videoview = 0x7f070000, one_song = 0x7f070001, two_song = 0x7f070002,
                three_song = 0x7f070003, four_song = 0x7f070004, five_song = 0x7f070005, six_song = 0x7f070006,
                apss = 0x7f070007, shear = 0x7f070008, adView = 0x7f070009;
        }
    }
}
