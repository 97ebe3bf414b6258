/// <summary>An option of a CustomDropDownList: text, value, whether it is selected, and whether the credential it names
/// is used with account discovery (written as data-usediscovery).</summary>
public class CustomListItem
{
    public string Text;
    public string Value;
    public bool Selected;
    public bool UseDiscovery;

    public CustomListItem(string text, string value, bool selected, bool useDiscovery = false)
    {
        Text = text;
        Value = value;
        Selected = selected;
        UseDiscovery = useDiscovery;
    }
}
