/*
 * Shapes a screen control's JSON as a props object holding only a label.
 */
namespace libEvnenix.json.screens
{
    public class ScreenControlProps
    {
        public string label { get; set; }
    }

    public class ScreenControl
    {
        public ScreenControlProps props { get; set; }
    }
}
