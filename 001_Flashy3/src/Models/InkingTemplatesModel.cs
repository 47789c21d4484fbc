namespace Flashy3.Models
{
    /// <summary>
    /// One template of the Inking zone catalogue: the name shown and the blob name of its image.
    /// </summary>
    public class InkingTemplatesModel
    {
        public string TemplateName { get; set; }
        public string TemplateFileName { get; set; }
    }
}
