/*
 * Holds fifteen hint sentences in the language chosen by the saved "Dil" preference and shows one
 * of them at random in a UI text. Start fills the array once through dil_degistir. yaziBelirle
 * then reveals the hint panel and picks an entry, so the language shown is the one loaded by the
 * last dil_degistir call. Code that changes the language preference has to call dil_degistir
 * again, because nothing here rereads it on its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class ipuclari : MonoBehaviour
{
    public Text text_ipucu;
    /// <summary>
    /// Fixed at fifteen slots, and every language case writes indices 0 to 14. A new hint therefore
    /// needs an entry in all three cases and a larger array, or the random pick can land on a slot
    /// that no case filled.
    /// </summary>
    string[] s_ipuclari = new string[15];
    /// <summary>
    /// Parent object of the hint panel; yaziBelirle turns it on before writing the text.
    /// </summary>
    public GameObject aktif_objeler;

    void Start()
    {
        dil_degistir();
    }

    public void yaziBelirle()
    {
        aktif_objeler.SetActive(true);
        // Random.Range with int bounds excludes the upper bound, so with 15 entries the index runs
        // from 0 to 14 and stays inside the array.
        int belirlenen = UnityEngine.Random.Range(0, s_ipuclari.Length);
        text_ipucu.text = s_ipuclari[belirlenen];
    }

    public void dil_degistir()
    {
        // PlayerPrefs.GetInt returns 0 when the key has never been saved, so a fresh install gets
        // the English set.
        int dil = PlayerPrefs.GetInt("Dil");

        // Values 0, 1 and 2 select English, Turkish and Russian. Any other value matches no case
        // and leaves the array as it was, which on the first call means every entry is still null.
        switch (dil)
        {
            // Most indices carry the same hint in each language; for example, index 2 states the
            // damage cap of 50 in all three.
            case 0:
                s_ipuclari[0] = "High speed is not always a bad thing, don't beware to step on the gas for earn high speed bonus.";
                s_ipuclari[1] = "The quicker you complete the level, the more time bonus you will win.";
                s_ipuclari[2] = "The damage of a car can be 50 at max.";
                s_ipuclari[3] = "Enhancing the car's armour is get you rid off from the accidents with less damage.";
                s_ipuclari[4] = "The higher the damage of the car you're driving is, the more difficult the car will be controlled.";
                s_ipuclari[5] = "If the game running slowly, using lower graphic settings; if it's running good, using higher graphic settings is get the game experience to more better levels.";
                s_ipuclari[6] = "All places which contains actual places, were transferred to three-dimensional environment in the game.";
                s_ipuclari[7] = "Crash speed affects the damage directly that the car takes.";
                s_ipuclari[8] = "Repair cost varies by the damage and durability level of the car.";
                s_ipuclari[9] = "Enhancing the car's armour is get you rid off from the accidents with less damage.";
                s_ipuclari[10] = "You should be very slow while you're driving to the pavement. Otherwise, you need to pay high repair prices.";
                s_ipuclari[11] = "The best method to drive to the pavement is the reversing.";
                // Describes the rule applied in oyunSonu.topla: from the fourth finish of a level,
                // the positive rewards are divided by four before the crash cost is subtracted.
                s_ipuclari[12] = "Playing a level more than three times becomes boring. The total money you earn will be divided to four in the forth and subsequent games.";
                s_ipuclari[13] = "Mind yourself, don't reduce your money to minus. Getting caught up in a debt trap may cause bankrupt.";
                s_ipuclari[14] = "The level (star) you win in a level is directly related to the time of finishing the level. The sooner you'll finish, the higher degree you'll win.";
                break;
            case 1:
                s_ipuclari[0] = "Yüksek hız her zaman kötü değildir, yüksek hız bonusu kazanmak için gaz pedalına basmaktan çekinmemelisin.";
                s_ipuclari[1] = "Seviyeyi ne kadar çabuk bitirirsen, o kadar çok süre bonusu kazanırsın.";
                s_ipuclari[2] = "Aracın alabileceği maksimum hasar puanı ellidir.";
                s_ipuclari[3] = "Aracının dayanıklılık seviyesini artırırsan, kazaları daha düşük hasarlarla atlatırsın.";
                s_ipuclari[4] = "Kullandığın aracın hasar seviyesi ne kadar yüksek olursa, o aracı kontrol etmek o kadar zor olur.";
                s_ipuclari[5] = "Oyun yavaş çalışıyorsa grafik seviyesini düşürerek, iyi çalışıyorsa grafik seviyesini yükselterek oyun tecrübesini üst seviyelere taşıyabilirsin.";
                s_ipuclari[6] = "Oyundaki tüm mekanlar, gerçek mekanların birebir üç boyutlu ortama aktarılmış halidir.";
                s_ipuclari[7] = "Çarpma hızı, aracının alacağı hasarı doğrudan etkiler.";
                s_ipuclari[8] = "Tamir fiyatı, aracın hasar ve dayanıklılık seviyesine göre değişkenlik gösterir.";
                s_ipuclari[9] = "Türkiye'nin ilk birebir gerçek mekanları konu alan mobil oyununu oynuyorsun, hadi yine iyisin. :)";
                s_ipuclari[10] = "Kaldırıma çıkarken çok yavaş olmalısın. Aksi takdirde yüksek tamir bedelleri ödemen gerekir.";
                s_ipuclari[11] = "Kaldırıma çıkmak için en güzel yöntem geri geri gitmektir.";
                s_ipuclari[12] = "Bir seviyeyi fazla oynarsan kabak tadı verir. Dördüncü ve daha sonraki oynayışlarında kazandığın toplam para dört (4) ile bölünecek.";
                s_ipuclari[13] = "Sen sen ol, paranı eksilere düşüreyim deme. Borç batağına saplanmak her şeyini kaybetmene sebep olabilir...";
                s_ipuclari[14] = "Bir seviyeden kazandığın derece (yıldız) seviyeyi bitirdiğin süreyle doğrudan alakalıdır. Daha kısa sürede bitir, daha yüksek derece kazan!";
                break;
            case 2:
                s_ipuclari[0] = "Высокая скорость не всегда плохо. Чтобы получить награду надо иногда ехать быстро!";
                s_ipuclari[1] = "Чем раньше закончишь тур, тем больше получишь наград.";
                s_ipuclari[2] = "Максимальное количество повреждения - 50.";
                s_ipuclari[3] = "Чем больше забронируешь машину, тем меньше будет повреждений.";
                s_ipuclari[4] = "Чем больше повреждений, тем тяжелее управлять машину.";
                s_ipuclari[5] = "Если игра медленно работает, можешь уменшить качество графики. Если хорошо работает - увеличить.";
                s_ipuclari[6] = "Графика создана из реалных мест.";
                s_ipuclari[7] = "Повреждения зависят от скорости.";
                s_ipuclari[8] = "Цена ремонта зависит от степени повреждений и уровня брони.";
                s_ipuclari[9] = "Чем больше забронируешь машину, тем меньше будет повреждений.";
                s_ipuclari[10] = "Выезжать на тротуар надо медленно. В противном случии будут большие затраты на ремонт. ";
                s_ipuclari[11] = "Чтобы окуратно выехать на тротуар лучше всего задним входом.";
                s_ipuclari[12] = "Если один тур играешь больше трёх раз, твоя награда уменшится до 1/4.";
                s_ipuclari[13] = "Будь осторожен с деньгами. Если будет долг, теряешь все.";
                s_ipuclari[14] = "Чем быстрее припаркуешь, тем больше получишь звезд.";
                break;
        }
    }
}
