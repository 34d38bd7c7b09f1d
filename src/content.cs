/*
 * Builds an in-memory catalogue of exercises and sessions from hard-coded strings when the
 * component starts. loadcontent first turns the localization term "lg" into a language number. It
 * then fills 37 position records, where one index ties together a title, a video string, a
 * videofull string and an image name, and only the title and videofull depend on that number. Next
 * it fills 6 session records, each pointing at exercises through a comma-separated list of indices
 * into listexercices. The field i is the single cursor shared by every block, so each block sets
 * it back to 0 before walking its array in order.
 */
using System;
using UnityEngine;

/// <summary>
/// As a MonoBehaviour this has to sit on a GameObject for Unity to call Start. Until Start runs,
/// both public arrays hold only what Unity deserialized for them, if anything.
/// </summary>
public class content : MonoBehaviour
{
   /// <summary>
   /// Exercise catalogue, 37 entries after loadcontent. An entry's index is its only identity.
   /// Session lists refer to exercises by index, and every per-field block below writes entries in
   /// the same order, so slot n's title, video, videofull and image must all describe one exercise.
   /// Anything set for this array in the Inspector is replaced when Start runs.
   /// </summary>
   public position[] listexercices;
   /// <summary>
   /// Session catalogue, 6 entries after loadcontent. Like listexercices, it is rebuilt from
   /// scratch on each load, so Inspector values do not survive Start.
   /// </summary>
   public session[] listsessions;

   
   /// <summary>
   /// The one cursor used by every block in loadcontent. It is a field rather than a local, so its
   /// value outlives the call and ends at 6 after the session titles. Each block must set it to 0
   /// first: after a 37-entry block it sits at 37, and a further write without a reset would throw
   /// IndexOutOfRangeException.
   /// </summary>
   int i;
    // Start is called before the first frame update
    void Start()
    {
        // Unity calls Start once, before the first frame update, so the catalogue is built at that
        // point. A component that reads the arrays earlier, for example in its own Awake, sees
        // them before they are filled.
        loadcontent();
    }

    

    /// <summary>
    /// Rebuilds both arrays on every call and replaces the array objects themselves, so code that
    /// kept a reference to an old array keeps the old entries. The steps run in a fixed order: read
    /// the language number, allocate exercise slots, write the language-independent video and image
    /// fields, branch on the number for title and videofull, then repeat the same pattern for
    /// sessions. Values 0 to 3 have explicit exercise branches; every other number falls through to
    /// the last branch.
    /// </summary>
    public void loadcontent()
    {
        // The string "lg" is turned into an I2 LocalizedString and then passed to int.Parse, which
        // takes it back as a string. Whatever text that conversion yields becomes the language
        // number that selects the branches below.
        var lg= (I2.Loc.LocalizedString)"lg";

        // int.Parse throws FormatException for text that is not a whole number and
        // ArgumentNullException for null, and nothing here catches either. A missing or
        // non-numeric value therefore stops loadcontent before any array is replaced. The result
        // selects the title branches: 0 English, 1 French, 2 German, 3 Italian, and any other
        // number, negatives included, the Spanish branch.
        int value = int.Parse(lg);
        // The size 37 fixes the exercise count, and every block writes exactly 37 entries, indices
        // 0 to 36. Adding an exercise means raising this number and adding a line at the same
        // position in every block: video, image, and title plus videofull in all five branches.
        listexercices = new position[37];
        // Elements of a new array of a class type start as null. This loop creates an object for
        // each slot so that the field writes below do not throw NullReferenceException.
        for (i = 0; i < listexercices.Length; i++)
        {
            listexercices[i] = new position();
        }
        // Video strings, written before the language branch, so every language gets the same 37
        // values. Slot 0 receives the first string and slot 36 the last, and i ends at 37.
        i = 0;
        listexercices[i].video = "ItLNww0qCPA";
        i++;
        listexercices[i].video = "Tjnmrd9a4eo";
        i++;
        listexercices[i].video = "kb7j6hybIy8";
        i++;
        listexercices[i].video = "8PvPXKXgM5Q";
        i++;
        listexercices[i].video = "A7s8iHtgIjM";
        i++;
        listexercices[i].video = "g3gwmWzQeKE";
        i++;
        listexercices[i].video = "eF6dqm5N0No";
        i++;
        listexercices[i].video = "PVeA0Gb8GFg";
        i++;
        listexercices[i].video = "N-mt_e0zWPQ";
        i++;
        listexercices[i].video = "A5tgE4FCi6o";
        i++;
        listexercices[i].video = "czRHxjND-SI";
        i++;
        listexercices[i].video = "NOTESMH5sFc";
        i++;
        listexercices[i].video = "4SdRDEmUJKY";
        i++;
        listexercices[i].video = "fGsOaUcVc0M";
        i++;
        listexercices[i].video = "ZrpXRvhw4uw";
        i++;
        listexercices[i].video = "YO1nqHO37eM";
        i++;
        listexercices[i].video = "BdatNHuUY3M";
        i++;
        listexercices[i].video = "tQOOkCD4U_s";
        i++;
        listexercices[i].video = "B5-jf_sOSN0";
        i++;
        listexercices[i].video = "QjkFOTdN47Y";
        i++;
        listexercices[i].video = "vJcJiqQEN4c";
        i++;
        listexercices[i].video = "MNBnJGp3GsQ";
        i++;
        listexercices[i].video = "SskBq0RfuNo";
        i++;
        listexercices[i].video = "rB1IOQROPqk";
        i++;
        listexercices[i].video = "2a5fhXYrh_U";
        i++;
        listexercices[i].video = "qH0GPfYU0vo";
        i++;
        listexercices[i].video = "LNtzEvV9jXk";
        i++;
        listexercices[i].video = "zz-DgHUj5-s";
        i++;
        listexercices[i].video = "LJe48TprtgY";
        i++;
        listexercices[i].video = "4018ivrM93c";
        i++;
        listexercices[i].video = "Sgf57a4HwaE";
        i++;
        listexercices[i].video = "7G0iOOyYSYU";
        i++;
        listexercices[i].video = "i2sNc4L8SrM";
        i++;
        listexercices[i].video = "kQ31RiB2_9E";
        i++;
        listexercices[i].video = "fZYMieIKIBA";
        i++;
        listexercices[i].video = "sqCe7UAW5ck";
        i++;
        listexercices[i].video = "Vq3h4rhGonc";
        i++;

        


       



        // Image names, also independent of language and also in slot order, for example slot 0
        // EX_002_Inchworm and slot 36 EX102_classic_burpee. An image name does not always identify
        // a single exercise, as the repeats below show.
        i = 0;
        listexercices[i].image = "EX_002_Inchworm";
        i++;
        listexercices[i].image = "EX_004_Balancing_stick";
        i++;
        listexercices[i].image = "EX_006_Overhead_lunges";
        i++;
        listexercices[i].image = "EX_008_Side_lunges";
        i++;
        listexercices[i].image = "EX011_Jumping_jacks";
        i++;
        listexercices[i].image = "EX012_Bear_walk";
        i++;
        // This name goes to slot 6, and the next write puts the same name in slot 7. The two slots
        // still carry different titles, Count-4 and Count-8 in the English branch.
        listexercices[i].image = "EX013_14_Count_4_8";
        i++;
        listexercices[i].image = "EX013_14_Count_4_8";
        i++;
        listexercices[i].image = "EX019_Knee_raise";
        i++;
        listexercices[i].image = "EX024_Wall_sit";
        i++;
        listexercices[i].image = "EX025_Pulse_ups";
        i++;
        listexercices[i].image = "EX026_Crawl";
        i++;
        listexercices[i].image = "EX028_Bicycle_crunch";
        i++;
        listexercices[i].image = "EX029_Hollow_hold";
        i++;
        listexercices[i].image = "EX030_Superman";
        i++;
        listexercices[i].image = "EX031_Crunch";
        i++;
        listexercices[i].image = "EX032_Flutter_kick";
        i++;
        listexercices[i].image = "EX033_Hello_darling";
        i++;
        listexercices[i].image = "EX034_Leg_raise";
        i++;
        listexercices[i].image = "EX035_Forearm_plank";
        i++;
        listexercices[i].image = "EX036_Standard_plank";
        i++;
        listexercices[i].image = "EX037_Side_plank";
        i++;
        listexercices[i].image = "EX038_Sitting_twist";
        i++;
        listexercices[i].image = "EX039_Sit_ups";
        i++;
        listexercices[i].image = "EX040_Toe_taps";
        i++;
        listexercices[i].image = "EX071_Reverse_plank";
        i++;
        listexercices[i].image = "EX072_Plank_jacks";
        i++;
        // Slot 27 gets this name, and slot 29 two writes later gets it again, while slot 28
        // between them has its own image. These three slots are the Dive Bombers variants in the
        // title lists.
        listexercices[i].image = "EX088_Downdog";
        i++;
        listexercices[i].image = "EX075_Dive_bombers_reversal";
        i++;
        listexercices[i].image = "EX088_Downdog";
        i++;
        listexercices[i].image = "EX077_Swimmers";
        i++;
        listexercices[i].image = "EX084_The_cross";
        i++;
        listexercices[i].image = "EX085_Child_pose";
        i++;
        listexercices[i].image = "EX086_Cobra_sit";
        i++;
        listexercices[i].image = "EX087_Cobler_stretch";
        i++;
        listexercices[i].image = "EX096_Buttock_1";
        i++;
        listexercices[i].image = "EX102_classic_burpee";
        i++;



        // Only title and videofull depend on the language number. Each branch must write all 37 of
        // both, because the objects are new on every call and a skipped slot would stay null.
        if (value == 0)
        {

           


        // English titles. Slot n's title names the exercise whose image and videos share slot n:
        // slot 1 is "Balancing stick", matching image EX_004_Balancing_stick in slot 1.
        i = 0;

        listexercices[i].title = "Inchworm";
        i++;
        listexercices[i].title = "Balancing stick";
        i++;
        listexercices[i].title = "Overhead Lunges";
        i++;
        listexercices[i].title = "Side Lunges";
        i++;
        listexercices[i].title = "Jumping jacks";
        i++;
        listexercices[i].title = "Bear walk";
        i++;
        listexercices[i].title = "Count-4";
        i++;
        listexercices[i].title = "Count-8";
        i++;
        listexercices[i].title = "Knee raise";
        i++;
        listexercices[i].title = "Wall Sit";
        i++;
        listexercices[i].title = "Pulse ups";
        i++;
        listexercices[i].title = "Crawl";
        i++;
        listexercices[i].title = "Bicycle crunch";
        i++;
        listexercices[i].title = "Hollow hold";
        i++;
        listexercices[i].title = "Superman";
        i++;
        listexercices[i].title = "Crunch";
        i++;
        listexercices[i].title = "Flutter Kick";
        i++;
        listexercices[i].title = "Hello darling";
        i++;
        listexercices[i].title = "Leg raise";
        i++;
        listexercices[i].title = "Forearm plank";
        i++;
        listexercices[i].title = "Standard plank";
        i++;
        listexercices[i].title = "Side plank";
        i++;
        listexercices[i].title = "Sitting twist";
        i++;
        listexercices[i].title = "Sit ups";
        i++;
        listexercices[i].title = "Toe taps";
        i++;
        listexercices[i].title = "Reverse plank";
        i++;
        listexercices[i].title = "Plank Jacks";
        i++;
        // The three Dive Bombers variants take slots 27, 28 and 29, in the order no reversal, with
        // reversal, with pause. Other branches keep that order.
        listexercices[i].title = "Dive Bombers (no reversal)";
        i++;
        listexercices[i].title = "Dive Bombers (with reversal)";
        i++;
        listexercices[i].title = "Dive Bombers (with pause)";
        i++;
        listexercices[i].title = "Swimmers";
        i++;
        listexercices[i].title = "The cross";
        i++;
        listexercices[i].title = "Child pose";
        i++;
        listexercices[i].title = "Cobra sit";
        i++;
        listexercices[i].title = "Cobler stretch";
        i++;
        listexercices[i].title = "Buttock 1";
        i++;
        // The last title write has no increment after it. That is harmless because the next block
        // resets i before using it.
        listexercices[i].title = "Classic burpee";


        
        

        
        



        // English videofull strings. Unlike video, videofull gets a separate list in each branch,
        // 37 strings in slot order.
        i = 0;

        listexercices[i].videofull = "XRdhSmv4OjE";
        i++;
        listexercices[i].videofull = "c4Iv2LSX8wI";
        i++;
        listexercices[i].videofull = "lTzyVuLReNM";
        i++;
        listexercices[i].videofull = "QOKKq8ysbZY";
        i++;
        listexercices[i].videofull = "gGEhqvcFk_s";
        i++;
        listexercices[i].videofull = "akMfmD4-QbE";
        i++;
        listexercices[i].videofull = "fJJAH_7XZ1k";
        i++;
        listexercices[i].videofull = "I_d7AutYiYA";
        i++;
        listexercices[i].videofull = "ARxo7BjJPGY";
        i++;
        listexercices[i].videofull = "9jEsGFDmqcc";
        i++;
        listexercices[i].videofull = "pLKavh5vccQ";
        i++;
        listexercices[i].videofull = "JpfRDKl6Y_I";
        i++;
        listexercices[i].videofull = "vHJPYVmjFh0";
        i++;
        listexercices[i].videofull = "aYWn1p8IEcw";
        i++;
        listexercices[i].videofull = "MArM6-mtxtM";
        i++;
        listexercices[i].videofull = "z76bnK7_cTM";
        i++;
        listexercices[i].videofull = "DgkhIvbMhC0";
        i++;
        listexercices[i].videofull = "36sOTtiw5LI";
        i++;
        listexercices[i].videofull = "D1uPlgbEGfE";
        i++;
        listexercices[i].videofull = "Xr5NVQWB474";
        i++;
        listexercices[i].videofull = "7-lF4vJD7Yg";
        i++;
        listexercices[i].videofull = "3n25-gf_pXc";
        i++;
        listexercices[i].videofull = "1wtLhvlpPXI";
        i++;
        listexercices[i].videofull = "fPGOykyGjkU";
        i++;
        listexercices[i].videofull = "ZUZ1zLgnUkY";
        i++;
        listexercices[i].videofull = "Q6Wqw0ZYabM";
        i++;
        listexercices[i].videofull = "Oz0sMjOOVQU";
        i++;
        listexercices[i].videofull = "jPmCCh-wOdI";
        i++;
        listexercices[i].videofull = "SynhIxszPhQ";
        i++;
        listexercices[i].videofull = "mGcvHssskuI";
        i++;
        listexercices[i].videofull = "4Zf9cSYjO_o";
        i++;
        listexercices[i].videofull = "rJW5m5FMkaI";
        i++;
        listexercices[i].videofull = "JaamqkRA9GY";
        i++;
        listexercices[i].videofull = "Zoqnw-3NWnk";
        i++;
        listexercices[i].videofull = "zpgi0RGqDQU";
        i++;
        listexercices[i].videofull = "MJis9biZnAk";
        i++;
        listexercices[i].videofull = "xrIncNgeCoE";
        i++;

        



            // ============================== FRENCH

        }
        else if (value == 1)
        {

            // French titles in the shared slot order. Slot 1 "Guerrier sur une jambe" stands where
            // the English branch has "Balancing stick", and several titles, such as Inchworm, are
            // the same as in English.
            i = 0;

            listexercices[i].title = "Inchworm";
            i++;
            listexercices[i].title = "Guerrier sur une jambe";
            i++;
            listexercices[i].title = "Fentes développées";
            i++;
            listexercices[i].title = "Fentes sur le côté";
            i++;
            listexercices[i].title = "Jumping jacks";
            i++;
            listexercices[i].title = "La marche de l'ours";
            i++;
            listexercices[i].title = "Compte-4";
            i++;
            listexercices[i].title = "Compte-8";
            i++;
            listexercices[i].title = "Montée de genoux";
            i++;
            listexercices[i].title = "Wall Sit";
            i++;
            listexercices[i].title = "Pulse ups";
            i++;
            listexercices[i].title = "Crawl de l'armée";
            i++;
            listexercices[i].title = "Bicycle crunch";
            i++;
            listexercices[i].title = "Hollow hold";
            i++;
            listexercices[i].title = "Superman";
            i++;
            listexercices[i].title = "Crunch";
            i++;
            listexercices[i].title = "Flutter Kick";
            i++;
            listexercices[i].title = "Hello darling";
            i++;
            listexercices[i].title = "Leg raise";
            i++;
            listexercices[i].title = "Planche sur les avant-bras";
            i++;
            listexercices[i].title = "Planche standard";
            i++;
            listexercices[i].title = "Planche sur le côté";
            i++;
            listexercices[i].title = "Sitting twist";
            i++;
            listexercices[i].title = "Sit-ups";
            i++;
            listexercices[i].title = "Toe taps";
            i++;
            listexercices[i].title = "Gainage inversé";
            i++;
            listexercices[i].title = "Planche Jacks";
            i++;
            listexercices[i].title = "Bombardier (sans retour)";
            i++;
            listexercices[i].title = "Bombardier (avec retour)";
            i++;
            listexercices[i].title = "Bombardier (avec pause)";
            i++;
            listexercices[i].title = "Swimmers";
            i++;
            listexercices[i].title = "La croix de fer";
            i++;
            listexercices[i].title = "Child pose";
            i++;
            listexercices[i].title = "Cobra sit";
            i++;
            listexercices[i].title = "Cobler stretch";
            i++;
            listexercices[i].title = "Fessier 1";
            i++;
            listexercices[i].title = "Classic burpee";




            // French videofull strings, 37 entries in the same slot order as the titles above.
            i = 0;

            listexercices[i].videofull = "o0bXznOSIYg";
            i++;
            listexercices[i].videofull = "sH6Io_QnpGU";
            i++;
            listexercices[i].videofull = "qKCea9RFObg";
            i++;
            listexercices[i].videofull = "RmNYel3Zb-o";
            i++;
            listexercices[i].videofull = "_COQzWNT7lI";
            i++;
            listexercices[i].videofull = "U6ZPKhKP8GY";
            i++;
            listexercices[i].videofull = "wok0EUu22Bg";
            i++;
            listexercices[i].videofull = "n3WnlLwCVwY";
            i++;
            listexercices[i].videofull = "DwxV-nkx5mk";
            i++;
            listexercices[i].videofull = "SZ4S6H2KA0s";
            i++;
            listexercices[i].videofull = "BrQ4iziqy_E";
            i++;
            listexercices[i].videofull = "1Oc9gbxGNhE";
            i++;
            listexercices[i].videofull = "W4OV7X7meaA";
            i++;
            listexercices[i].videofull = "cxCPv4Z4sEI";
            i++;
            listexercices[i].videofull = "cEchTmhnu6w";
            i++;
            listexercices[i].videofull = "4uM-VTIRZTc";
            i++;
            listexercices[i].videofull = "-7mxx7uUIis";
            i++;
            listexercices[i].videofull = "la_V1SGNkUE";
            i++;
            listexercices[i].videofull = "WghUNkRgnIg";
            i++;
            listexercices[i].videofull = "_5NHBj_EBjM";
            i++;
            listexercices[i].videofull = "sWPtTYHrNHY";
            i++;
            listexercices[i].videofull = "bpXX5LcwW0U";
            i++;
            listexercices[i].videofull = "Kkqo-nA1Gk4";
            i++;
            listexercices[i].videofull = "_xrEL6pVHuU";
            i++;
            listexercices[i].videofull = "kjNXmf4w17w";
            i++;
            listexercices[i].videofull = "7P6tnRmiP2k";
            i++;
            listexercices[i].videofull = "lGMSqV0t1mM";
            i++;
            listexercices[i].videofull = "boim9BFUpWU";
            i++;
            listexercices[i].videofull = "3FyMdeLKhyo";
            i++;
            listexercices[i].videofull = "CloMpausPHU";
            i++;
            listexercices[i].videofull = "PhwHP4GuQ0U";
            i++;
            listexercices[i].videofull = "T17e3JlcmCE";
            i++;
            listexercices[i].videofull = "mILDaW_84aw";
            i++;
            listexercices[i].videofull = "kUJInZZ2n4w";
            i++;
            listexercices[i].videofull = "R30npAjWPUE";
            i++;
            listexercices[i].videofull = "FHRg3RhQZoU";
            i++;
            listexercices[i].videofull = "5T2ic6BXdvU";
            i++;

        }
        else if (value == 2)
        {

            // German titles in the shared slot order. Slot 0 is "Wurm" where English has
            // "Inchworm".
            i = 0;

            listexercices[i].title = "Wurm";
            i++;
            listexercices[i].title = "Balancierstab";
            i++;
            listexercices[i].title = "Überkopf Ausfallschritte";
            i++;
            listexercices[i].title = "Seitliche Ausfallschritte";
            i++;
            listexercices[i].title = "Hampelmänner";
            i++;
            listexercices[i].title = "Bärenlauf / Bear crawl";
            i++;
            listexercices[i].title = "Count-4";
            i++;
            listexercices[i].title = "Count-8";
            i++;
            listexercices[i].title = "Knie anziehen";
            i++;
            listexercices[i].title = "Wandsitzen";
            i++;
            listexercices[i].title = "Pulse ups";
            i++;
            listexercices[i].title = "Schleichen";
            i++;
            listexercices[i].title = "Bicycle crunch / Fahrradfahren";
            i++;
            listexercices[i].title = "Arm- und Beinheber";
            i++;
            listexercices[i].title = "Superman";
            i++;
            listexercices[i].title = "Bauchpresse";
            i++;
            listexercices[i].title = "Flossen";
            i++;
            listexercices[i].title = "Hello darling";
            i++;
            listexercices[i].title = "Beinheber";
            i++;
            listexercices[i].title = "Unterarm Planke";
            i++;
            listexercices[i].title = "Standard Planke";
            i++;
            listexercices[i].title = "Seitliche Planke";
            i++;
            listexercices[i].title = "Seitliche Sit Ups";
            i++;
            listexercices[i].title = "Sit Ups";
            i++;
            listexercices[i].title = "Zehen strecken";
            i++;
            listexercices[i].title = "Umgekehrte Planke";
            i++;
            listexercices[i].title = "Planke mit Hampelmann";
            i++;
            listexercices[i].title = "Dive Bombers (ohne Wende)";
            i++;
            listexercices[i].title = "Dive Bombers (mit Wende)";
            i++;
            listexercices[i].title = "Dive Bombers (mit Pause)";
            i++;
            listexercices[i].title = "Schwimmer";
            i++;
            listexercices[i].title = "Das Kreuz";
            i++;
            listexercices[i].title = "Das Kind";
            i++;
            listexercices[i].title = "Kobra Sitz";
            i++;
            listexercices[i].title = "Schustersitz";
            i++;
            listexercices[i].title = "Gesäß 1";
            i++;
            listexercices[i].title = "Klassische Burpee";




            // German videofull strings, one per slot, 37 in all.
            i = 0;

            listexercices[i].videofull = "exBYeIzNx3M";
            i++;
            listexercices[i].videofull = "WPr02mr4euU";
            i++;
            listexercices[i].videofull = "dI4JMBuYH2Q";
            i++;
            listexercices[i].videofull = "IxNc3uJQ0M0";
            i++;
            listexercices[i].videofull = "0Pt6W0-1xk0";
            i++;
            listexercices[i].videofull = "3NIeST46UtU";
            i++;
            listexercices[i].videofull = "uMIvvCRkfzE";
            i++;
            listexercices[i].videofull = "QkRc2-xazCo";
            i++;
            listexercices[i].videofull = "gS_cTfcgojE";
            i++;
            listexercices[i].videofull = "f9zbSrW-BHY";
            i++;
            listexercices[i].videofull = "TI_KBT-QtBI";
            i++;
            listexercices[i].videofull = "mW6t6SzBoQo";
            i++;
            listexercices[i].videofull = "zRmelf4_OUA";
            i++;
            listexercices[i].videofull = "qDXetKiX4LQ";
            i++;
            listexercices[i].videofull = "xJd6F3MOlAU";
            i++;
            listexercices[i].videofull = "WX-_j4QwDRY";
            i++;
            listexercices[i].videofull = "cSCYQyjDoCw";
            i++;
            listexercices[i].videofull = "gbf8K9aJKkU";
            i++;
            listexercices[i].videofull = "_nfRkG5E6-Y";
            i++;
            listexercices[i].videofull = "_Em8ZyX1oMI";
            i++;
            listexercices[i].videofull = "OzOr9I_Ag8E";
            i++;
            listexercices[i].videofull = "WgTkk737gEg";
            i++;
            listexercices[i].videofull = "4cGEJTukSgk";
            i++;
            listexercices[i].videofull = "wPxhQMPKX1I";
            i++;
            listexercices[i].videofull = "rU5w6Ndtt08";
            i++;
            listexercices[i].videofull = "OpxNaboL2lM";
            i++;
            listexercices[i].videofull = "i57qoUUvaF0";
            i++;
            listexercices[i].videofull = "aMYZurgY5ok";
            i++;
            listexercices[i].videofull = "O1AyV6k45_s";
            i++;
            listexercices[i].videofull = "DlxlW4Qtwl8";
            i++;
            listexercices[i].videofull = "q0Gh-Gp9bR4";
            i++;
            listexercices[i].videofull = "sC4BjUcqZqQ";
            i++;
            listexercices[i].videofull = "ndMgRZIeWVo";
            i++;
            listexercices[i].videofull = "HUvIdwxcr_c";
            i++;
            listexercices[i].videofull = "l7NKxFp0BLA";
            i++;
            listexercices[i].videofull = "RJ_9g_NkUAw";
            i++;
            listexercices[i].videofull = "x-FpXhoJQuc";
            i++;

        }
        else if (value == 3)
        {
            // Italian titles in the shared slot order.
            i = 0;

            listexercices[i].title = "Il bruco";
            i++;
            listexercices[i].title = "Bilanciamento a bastone";
            i++;
            listexercices[i].title = "Affondi in alto";
            i++;
            listexercices[i].title = "Affondi laterali";
            i++;
            listexercices[i].title = "Saltelli";
            i++;
            listexercices[i].title = "La camminata dell'orso";
            i++;
            listexercices[i].title = "Conta - 4";
            i++;
            listexercices[i].title = "Conta - 8";
            i++;
            listexercices[i].title = "Alzare le ginocchia";
            i++;
            listexercices[i].title = "Seduto al muro";
            i++;
            listexercices[i].title = "Spinta in alto";
            i++;
            listexercices[i].title = "Carponi";
            i++;
            listexercices[i].title = "La bicicletta";
            i++;
            listexercices[i].title = "Tenuta addominale supina";
            i++;
            listexercices[i].title = "Superman";
            i++;
            listexercices[i].title = "Crunch";
            i++;
            listexercices[i].title = "Flutter kick";
            i++;
            listexercices[i].title = "Ciao tesoro";
            i++;
            listexercices[i].title = "Alza le gambe";
            i++;
            listexercices[i].title = "Plank avambraccio";
            i++;
            listexercices[i].title = "Plank standard";
            i++;
            listexercices[i].title = "Plank laterale";
            i++;
            listexercices[i].title = "Torsione seduto";
            i++;
            listexercices[i].title = "Sit ups";
            i++;
            listexercices[i].title = "Toe taps";
            i++;
            listexercices[i].title = "Plank inverso";
            i++;
            listexercices[i].title = "Plank jacks";
            i++;
            listexercices[i].title = "I bombardieri (senza inversione)";
            i++;
            listexercices[i].title = "I bombardieri (con inversione)";
            i++;
            listexercices[i].title = "I bombardieri (con pausa)";
            i++;
            listexercices[i].title = "I nuotatori";
            i++;
            listexercices[i].title = "La croce";
            i++;
            listexercices[i].title = "La posizione del bambino";
            i++;
            listexercices[i].title = "La posizione del cobra";
            i++;
            listexercices[i].title = "Cobler stretch";
            i++;
            listexercices[i].title = "Glutei 1";
            i++;
            listexercices[i].title = "Burpee classico";




            // Italian videofull strings, one per slot, 37 in all.
            i = 0;

            listexercices[i].videofull = "FPcQ3kZjwio";
            i++;
            listexercices[i].videofull = "GTXMFr-BGyM";
            i++;
            listexercices[i].videofull = "0UmLE9ccIJ0";
            i++;
            listexercices[i].videofull = "C8JhKkNXzBk";
            i++;
            listexercices[i].videofull = "n9LQ5Nb7HhY";
            i++;
            listexercices[i].videofull = "l5w5hxJq3qA";
            i++;
            listexercices[i].videofull = "u4wT8m56O0A";
            i++;
            listexercices[i].videofull = "5JKnJYVPQvQ";
            i++;
            listexercices[i].videofull = "gioUF2ALP94";
            i++;
            listexercices[i].videofull = "Ik3D2bktPTU";
            i++;
            listexercices[i].videofull = "ZDgm4vxrABM";
            i++;
            listexercices[i].videofull = "x9VNzV4lU3s";
            i++;
            listexercices[i].videofull = "_pUMmkX-YyI";
            i++;
            listexercices[i].videofull = "_LXlXCwdVdE";
            i++;
            listexercices[i].videofull = "u68xufna4oM";
            i++;
            listexercices[i].videofull = "OHblXGa9AhQ";
            i++;
            listexercices[i].videofull = "93e8n128FC4";
            i++;
            listexercices[i].videofull = "JDNz0XYVXFE";
            i++;
            listexercices[i].videofull = "9TvTsuGnIoU";
            i++;
            listexercices[i].videofull = "06pIBxggBO8";
            i++;
            listexercices[i].videofull = "_3hRvCa63HA";
            i++;
            listexercices[i].videofull = "awh9ItGMNQM";
            i++;
            listexercices[i].videofull = "1PRTwyL2MWc";
            i++;
            listexercices[i].videofull = "SwZ3WMvdqa0";
            i++;
            listexercices[i].videofull = "8or1yxVI1_k";
            i++;
            listexercices[i].videofull = "kNLH9334snY";
            i++;
            listexercices[i].videofull = "ySumHqKDYBQ";
            i++;
            listexercices[i].videofull = "2MZdKi2S11M";
            i++;
            listexercices[i].videofull = "ycO4Edt-zrQ";
            i++;
            listexercices[i].videofull = "2xznqrXZiOU";
            i++;
            listexercices[i].videofull = "2LyF6Ij0eZE";
            i++;
            listexercices[i].videofull = "DTzayB70UbI";
            i++;
            listexercices[i].videofull = "VxfW2n8mcmk";
            i++;
            listexercices[i].videofull = "v5rpQARMdsg";
            i++;
            listexercices[i].videofull = "mx_rxZtAX5Y";
            i++;
            listexercices[i].videofull = "asx9XE3PKdU";
            i++;
            listexercices[i].videofull = "i1-hi5i0P3w";
            i++;

        }
        else
        {

            // Runs for every language number other than 0 to 3 and writes Spanish titles in the
            // shared slot order.
            i = 0;

            listexercices[i].title = "Gusano";
            i++;
            listexercices[i].title = "Palo en equilibrio";
            i++;
            listexercices[i].title = "Estiramientos hacia arriba";
            i++;
            listexercices[i].title = "Estiramientos laterales";
            i++;
            listexercices[i].title = "Salto de tijera";
            i++;
            listexercices[i].title = "Paso del oso";
            i++;
            listexercices[i].title = "Cuenta de 4";
            i++;
            listexercices[i].title = "Cuenta de 8";
            i++;
            listexercices[i].title = "Elevación de rodillas";
            i++;
            listexercices[i].title = "Wall sit";
            i++;
            listexercices[i].title = "Pulse ups";
            i++;
            listexercices[i].title = "Crawl militar";
            i++;
            listexercices[i].title = "Contracciones bicicleta";
            i++;
            listexercices[i].title = "Hollow hold";
            i++;
            listexercices[i].title = "Superman";
            i++;
            listexercices[i].title = "Contracciones";
            i++;
            listexercices[i].title = "Aleteo de piernas";
            i++;
            listexercices[i].title = "Hello darling";
            i++;
            listexercices[i].title = "Levantamiento de pierna";
            i++;
            listexercices[i].title = "Plancha de antebrazos";
            i++;
            listexercices[i].title = "Plancha estándar";
            i++;
            listexercices[i].title = "Plancha de costado";
            i++;
            listexercices[i].title = "Giro sentado";
            i++;
            listexercices[i].title = "Abdominales de mariposa";
            i++;
            listexercices[i].title = "Toe taps";
            i++;
            listexercices[i].title = "Reverse plank";
            i++;
            listexercices[i].title = "Plancha jacks";
            i++;
            listexercices[i].title = "Bombardero en picado (sin vuelta)";
            i++;
            listexercices[i].title = "Bombardero en picado (con vuelta)";
            i++;
            listexercices[i].title = "Bombardero en picado (con pausa)";
            i++;
            listexercices[i].title = "Swimmers";
            i++;
            listexercices[i].title = "The cross";
            i++;
            listexercices[i].title = "Child pose";
            i++;
            listexercices[i].title = "Cobra sit";
            i++;
            listexercices[i].title = "Cobler stretch";
            i++;
            listexercices[i].title = "Glúteos 1";
            i++;
            listexercices[i].title = "Burpee Clásico";




            // These videofull strings repeat the value 0 list entry for entry. In this branch,
            // then, only the exercise titles differ from the value 0 result.
            i = 0;

            listexercices[i].videofull = "XRdhSmv4OjE";
            i++;
            listexercices[i].videofull = "c4Iv2LSX8wI";
            i++;
            listexercices[i].videofull = "lTzyVuLReNM";
            i++;
            listexercices[i].videofull = "QOKKq8ysbZY";
            i++;
            listexercices[i].videofull = "gGEhqvcFk_s";
            i++;
            listexercices[i].videofull = "akMfmD4-QbE";
            i++;
            listexercices[i].videofull = "fJJAH_7XZ1k";
            i++;
            listexercices[i].videofull = "I_d7AutYiYA";
            i++;
            listexercices[i].videofull = "ARxo7BjJPGY";
            i++;
            listexercices[i].videofull = "9jEsGFDmqcc";
            i++;
            listexercices[i].videofull = "pLKavh5vccQ";
            i++;
            listexercices[i].videofull = "JpfRDKl6Y_I";
            i++;
            listexercices[i].videofull = "vHJPYVmjFh0";
            i++;
            listexercices[i].videofull = "aYWn1p8IEcw";
            i++;
            listexercices[i].videofull = "MArM6-mtxtM";
            i++;
            listexercices[i].videofull = "z76bnK7_cTM";
            i++;
            listexercices[i].videofull = "DgkhIvbMhC0";
            i++;
            listexercices[i].videofull = "36sOTtiw5LI";
            i++;
            listexercices[i].videofull = "D1uPlgbEGfE";
            i++;
            listexercices[i].videofull = "Xr5NVQWB474";
            i++;
            listexercices[i].videofull = "7-lF4vJD7Yg";
            i++;
            listexercices[i].videofull = "3n25-gf_pXc";
            i++;
            listexercices[i].videofull = "1wtLhvlpPXI";
            i++;
            listexercices[i].videofull = "fPGOykyGjkU";
            i++;
            listexercices[i].videofull = "ZUZ1zLgnUkY";
            i++;
            listexercices[i].videofull = "Q6Wqw0ZYabM";
            i++;
            listexercices[i].videofull = "Oz0sMjOOVQU";
            i++;
            listexercices[i].videofull = "jPmCCh-wOdI";
            i++;
            listexercices[i].videofull = "SynhIxszPhQ";
            i++;
            listexercices[i].videofull = "mGcvHssskuI";
            i++;
            listexercices[i].videofull = "4Zf9cSYjO_o";
            i++;
            listexercices[i].videofull = "rJW5m5FMkaI";
            i++;
            listexercices[i].videofull = "JaamqkRA9GY";
            i++;
            listexercices[i].videofull = "Zoqnw-3NWnk";
            i++;
            listexercices[i].videofull = "zpgi0RGqDQU";
            i++;
            listexercices[i].videofull = "MJis9biZnAk";
            i++;
            listexercices[i].videofull = "xrIncNgeCoE";
            i++;
        }

        // Six session slots. As with the exercises, each element is created before any field is
        // set, so the writes below find objects and not nulls.
        listsessions = new session[6];
        for (i = 0; i < listsessions.Length; i++)
        {
            listsessions[i] = new session();
        }
        // The creation loop leaves i at 6, so it is reset before the listexo writes.
        i = 0;

        // listexo stores indices into listexercices as one comma-separated string. Nothing here
        // splits or checks it, so each number must stay within 0 to 36 and must be updated if the
        // exercise blocks are reordered. For example, "1" means listexercices[1], titled Balancing
        // stick in the English branch. This first list holds 14 indices.
        listsessions[i].listexo = "1,3,9,10,11,14,15,17,18,23,24,28,31,33";
        i++;
        // Second list, 22 indices. Its highest index is 35, the slot titled Buttock 1 in English.
        listsessions[i].listexo = "0,1,3,7,9,10,11,12,13,14,15,18,19,20,21,23,24,25,26,29,31,35";
        i++;
        // Third list, 18 indices, from 0 up to 34.
        listsessions[i].listexo = "0,2,4,5,6,8,11,14,15,16,17,20,21,22,27,30,32,34";
        i++;
        // Slots 3, 4 and 5 repeat the lists of slots 0, 1 and 2 exactly, so sessions with
        // different titles and images contain the same exercises. No list here includes index 36.
        listsessions[i].listexo = "1,3,9,10,11,14,15,17,18,23,24,28,31,33";
        i++;
        listsessions[i].listexo = "0,1,3,7,9,10,11,12,13,14,15,18,19,20,21,23,24,25,26,29,31,35";
        i++;
        listsessions[i].listexo = "0,2,4,5,6,8,11,14,15,16,17,20,21,22,27,30,32,34";



        // Session image names, one per slot and independent of language. Unlike the exercise
        // images, the six names are all different.
        i = 0;

        listsessions[i].image = "imgflat";
        i++;
        listsessions[i].image = "imgbikini";
        i++;
        listsessions[i].image = "imgweight";
        i++;
        listsessions[i].image = "imgsixpack";
        i++;
        listsessions[i].image = "imgnopain";
        i++;
        listsessions[i].image = "imgweightloss2";
        i++;


        // Session titles have only two distinct sets. The value 0 branch and the final else branch
        // write the same English titles, so values 2 and 3, and any other number except 1, show
        // English session titles next to localized exercise titles.
        if (value == 0)
        {

            i = 0;

            listsessions[i].title = "Flat Belly";
            i++;
            listsessions[i].title = "Bikini body";
            i++;
            listsessions[i].title = "Slim waist";
            i++;
            listsessions[i].title = "Six Pack";
            i++;
            listsessions[i].title = "No pain No gain";
            i++;
            listsessions[i].title = "Weight Loss";
            i++;
        }
        else if (value == 1)
        {

            // French session titles, slot for slot with the English ones. "Bikini body", "Six
            // Pack" and "No pain No gain" are the same as in English.
            i = 0;

            listsessions[i].title = "Ventre plat";
            i++;
            listsessions[i].title = "Bikini body";
            i++;
            listsessions[i].title = "Taille fine";
            i++;
            listsessions[i].title = "Six Pack";
            i++;
            listsessions[i].title = "No pain No gain";
            i++;
            listsessions[i].title = "Perte de poids";
            i++;

        }
        else
        {

            // Reached for every value except 0 and 1. It writes the same six English titles as the
            // value 0 branch.
            i = 0;

            listsessions[i].title = "Flat Belly";
            i++;
            listsessions[i].title = "Bikini body";
            i++;
            listsessions[i].title = "Slim waist";
            i++;
            listsessions[i].title = "Six Pack";
            i++;
            listsessions[i].title = "No pain No gain";
            i++;
            listsessions[i].title = "Weight Loss";
            i++;


        }


    }

    /// <summary>
    /// Serializable lets Unity store position entries inside the public listexercices array and
    /// show them in the Inspector. The class only holds data; loadcontent sets every field.
    /// </summary>
    [Serializable]
    public class position
    {
        /// <summary>
        /// Display name, written by the branch that matches the language number.
        /// </summary>
        public string title;
        /// <summary>
        /// Written before the language branch, so it is the same for every language.
        /// </summary>
        public string video;
        /// <summary>
        /// Per-language string, written in the same branch as title, so the two always come from
        /// the same language block.
        /// </summary>
        public string videofull;
        /// <summary>
        /// Image name, the same for every language. The same name can appear in more than one
        /// entry.
        /// </summary>
        public string image;
      
    }

    /// <summary>
    /// Serializable for the same reason as position: Unity can store these entries inside the
    /// public listsessions array.
    /// </summary>
    [Serializable]
    public class session
    {
        /// <summary>
        /// French for language number 1 and English for every other number.
        /// </summary>
        public string title;
        /// <summary>
        /// Image name, the same for every language and different for each of the six sessions.
        /// </summary>
        public string image;

        /// <summary>
        /// Comma-separated listexercices indices with no spaces. Every list written here is in
        /// ascending order and stays within 0 to 35.
        /// </summary>
        public string listexo;

    }

}
