/*
 * Converts a gang_color row into a Unity Color for a gang banner, keyed by the row id.
 */
using UnityEngine;
namespace GameData
{
    public class CitySystemBannerVo
    {
        private Color color;

        public Color BannerColor{
            get { return color; }
        }

        private int id;

        public int Id {
            get { return id; }
        }

        public CitySystemBannerVo(Gang_colorData data)
        {
            this.id = data.id;
            // Channels are stored as 0 to 255 and scaled to 0 to 1, so r = 51 gives 0.2; alpha
            // stays at 1.
            this.color = new Color(data.r / 255f, data.g / 255f, data.b / 255f);
        }
    }
}
