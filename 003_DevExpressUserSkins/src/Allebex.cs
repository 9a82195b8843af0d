/*
 * Exposes a fixed two-string array through a read-only property.
 */
namespace DevExpress.UserSkins {
    public class Allebex {
        public Allebex() {
        }

        public string[] SkinInfo1 {
            get {
                // Each read allocates a new array, so changing one result never affects later
                // reads.
                string[] info = new string[2];
                info[0] = "Allebex";
                info[1] = "allebex.";
                return info;
            }
        }
    }
}
