/// <summary>
/// One cube of a stack: its grid position, its layer and its type (2 on top, 1 below).
/// </summary>
public class Cube
{
    public int x;
    public int y;
    public int layer;
    public int type;

    //guarda a posicao e o tipo do cubo
    public void initialize(int X, int Y, int l, int t)
    {
        x = X;
        y = Y;
        layer = l;
        type = t;
    }
}
