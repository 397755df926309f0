/*
 * Splits copies across devices in proportion to their weights, giving each device its rounded-down
 * share and then handing out the leftovers one at a time from index 0.
 */
namespace RoboNetBurner;

public static class KopienVerteilung
{
    public static int[] VerteileKopien(int kopien, IList<int> gewichte)
    {
        int n = gewichte.Count;
        int[] zuordnung = new int[n];
        if (n == 0 || kopien <= 0)
        {
            return zuordnung;
        }

        long summe = 0;
        for (int i = 0; i < n; i++)
        {
            // Weights below 1 count as 1, so the sum is never zero.
            summe += Math.Max(1, gewichte[i]);
        }

        int bisher = 0;
        for (int i = 0; i < n; i++)
        {
            zuordnung[i] = (int)((long)kopien * Math.Max(1, gewichte[i]) / summe);
            bisher += zuordnung[i];
        }

        // For example, 7 copies with weights [2,0,1] give shares 3,1,1, leaving a rest of 2, so
        // the result is [4,2,1].
        int rest = kopien - bisher;
        int zeiger = 0;
        while (rest > 0)
        {
            zuordnung[zeiger]++;
            rest--;
            zeiger = (zeiger + 1) % n;
        }

        return zuordnung;
    }

    private static int Sum(int[] werte)
    {
        int s = 0;
        foreach (int w in werte)
        {
            s += w;
        }
        return s;
    }
}
