/// <summary>
/// Stock count and unit price of one kind of prop, such as medical kits.
/// </summary>
public class PropR {
    public int count;
    public int price;

    public int getCount() {
        return count;
    }

    public void setCount(int value, bool save) {
        count = value;
    }
}
