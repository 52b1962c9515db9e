// Stand-in for the licence check. No licence can be had here, so it always refuses:
// every page under a _PageStart that calls it goes to ~/expired.
public static class lic
{
    public static bool checklic()
    {
        return false;
    }
}
