/*
 * Exposes two fixed strings through a property.
 */
namespace DevExpress.UserSkins {
    public class MilaTra {
        public MilaTra() { } 
        public string[] SkinInfo1 {
            get {
                // Each read builds a new array, so a caller that changes its copy does not affect
                // later reads.
                string[] skinNameAndCompiledSkinName = new string[2];
                skinNameAndCompiledSkinName[0] = "MeldaTra_Skin";
                skinNameAndCompiledSkinName[1] = "meldatra_skin.";
                return skinNameAndCompiledSkinName;
            }
        }
    }
}
