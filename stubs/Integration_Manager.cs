// Stand-in for the ad services: each call prints the ad asked for; no ad is shown.
using System;
using UnityEngine;

public class Integration_Manager : MonoBehaviour
{
    public static Integration_Manager Instance;

    void OnEnable()
    {
        Instance = this;
    }

    public void Show_Banner() => Ask("Show_Banner");
    public void Hide_Banner() => Ask("Hide_Banner");
    public void Admob_First() => Ask("Admob_First");
    public void Unity_First() => Ask("Unity_First");
    public void CB_First() => Ask("CB_First");

    static void Ask(string ad) => Console.WriteLine("Ad asked for: " + ad);
}
