// The experience of the user levels: what each level needs, and the running total of it.
public class GARLENOR_LevelExs
{
    // Plain values chosen for this project (the game's own table is not here): level n+1 needs 100*(n+1),
    // and strLevelTotal[n] is the experience at which level n+1 is done.
    public static long[] strLevelNeed  = new long[]{100, 200, 300, 400, 500, 600, 700, 800, 900, 1000};
    public static long[] strLevelTotal = new long[]{100, 300, 600, 1000, 1500, 2100, 2800, 3600, 4500, 5500};
}
