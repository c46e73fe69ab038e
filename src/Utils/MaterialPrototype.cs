/*
 * Wraps a material class id and gives its display text: the translation of key MaterialClass.<Id>,
 * such as MaterialClass.ZI, or the id itself.
 */
namespace WorkParamConfigTool.Utils
{
    public class MaterialPrototype
    {
        public string Id { get; set; }

        public string Description
        {
            get
            {
                var key = string.Format("MaterialClass.{0}", Id);
                var description = Id;
                DentalConfig.ConfigBase.Translation.TryTranslate(key, ref description);
                return description;
            }
        }

        public MaterialPrototype (string id)
        {
            Id = id;
        }
    }
}
