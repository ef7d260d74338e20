/*
 * Builds a fixed library of twenty labelled 2D point sequences, with four labels and five
 * sequences under each, and publishes them through two static lists that are read by a shared
 * index. The constructor creates each sequence as an ArrayList of Vector2 values, gathers them
 * into Templates, and fills TemplateNames with one label per entry in the same order, so
 * Templates[i] and TemplateNames[i] belong together. Both lists are static but are assigned only
 * inside the instance constructor. They stay null until a GestureTemplates object has been
 * created, and each later construction replaces them with new lists.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Holds no instance state; an instance exists only so its constructor can fill the two static
/// lists, and anything reading them must create one first.
/// </summary>
public class GestureTemplates
{
    /// <summary>
    /// Shared by every caller. Each element is itself an ArrayList whose items are boxed Vector2
    /// structs, so readers must cast twice, first to ArrayList and then each item to Vector2. Index
    /// order matters because TemplateNames is aligned to it.
    /// </summary>
    public static ArrayList Templates;
    /// <summary>
    /// Parallel to Templates: the string at index i is the label of the point list at index i.
    /// Labels repeat five times each, so a search by name such as IndexOf("circle") finds only the
    /// first of its five lists, index 0.
    /// </summary>
    public static ArrayList TemplateNames;

    /// <summary>
    /// Assigns the static fields rather than instance fields. Every call rebuilds all twenty lists
    /// and swaps both statics to new ArrayList objects. Code that kept a reference from an earlier
    /// construction keeps the old lists, which hold equal data.
    /// </summary>
    public GestureTemplates() {
        // Index 0 of Templates, labelled circle. It holds 32 points, and the first is (-137.2, 0).
        // From there y drops to a low of -144.7, climbs to 155.3 near (18, 155.3), and returns to
        // (-137.6, -53.4), close to where it began.
        ArrayList circle = new ArrayList() {
        new Vector2(-137.2f, 0),new Vector2(-139.4f, -33),new Vector2(-133.4f, -65.5f),new Vector2(-114.7f, -91.5f),new Vector2(-89.2f, -110.2f),new Vector2(-62.4f, -126.5f),new Vector2(-33.5f, -138.3f),new Vector2(-3.4f, -144.7f),new Vector2(27.4f, -144.7f),new Vector2(57.4f, -137.7f),new Vector2(85.2f, -123.7f),new Vector2(111, -105.3f),new Vector2(133.2f, -82.4f),new Vector2(149.4f, -54.3f),new Vector2(158, -22.3f),new Vector2(160.6f, 10.9f),new Vector2(154, 43.2f),new Vector2(141.6f, 73.7f),new Vector2(124.5f, 101.4f),new Vector2(104.2f, 126.5f),new Vector2(78.6f, 144.5f),new Vector2(48.6f, 152.1f),new Vector2(18, 155.3f),new Vector2(-12.3f, 151.2f),new Vector2(-41.2f, 139.9f),new Vector2(-67.8f, 123),new Vector2(-92.3f, 102.9f),new Vector2(-107.6f, 74.6f),new Vector2(-117.4f, 43),new Vector2(-128.8f, 12.2f),new Vector2(-133.5f, -20.8f),new Vector2(-137.6f, -53.4f)
};
        
    // Index 1, labelled circle. Like every list here it starts on the x axis left of the origin,
    // at (-131, 0). The first point of each of the twenty lists has y equal to 0 and a negative x.
    ArrayList circle2  = new ArrayList() {
       new Vector2(-131, 0),new Vector2(-126.7f, -66.2f),new Vector2(-80.4f, -110.3f),new Vector2(-23.2f, -137.2f),new Vector2(39.1f, -139.2f),new Vector2(96, -112),new Vector2(140.1f, -64.9f),new Vector2(155.4f, 0.1f),new Vector2(139, 64.6f),new Vector2(101.9f, 118.8f),new Vector2(45.1f, 144.2f),new Vector2(-16.6f, 140.7f),new Vector2(-72.3f, 110.3f),new Vector2(-106.3f, 56.1f),new Vector2(-125.7f, -7.8f),new Vector2(-131.3f, -28),new Vector2(-133.1f, 7.4f),new Vector2(-120.2f, -56.2f),new Vector2(-76.3f, -104.3f),new Vector2(-21.9f, -136.6f),new Vector2(39.9f, -143.4f),new Vector2(99.3f, -123.2f),new Vector2(144, -76.6f),new Vector2(166.6f, -13.6f),new Vector2(166.9f, 52.8f),new Vector2(128, 104.5f),new Vector2(74.5f, 139.5f),new Vector2(14.9f, 156.6f),new Vector2(-43.5f, 135.3f),new Vector2(-88.4f, 89.2f),new Vector2(-122.6f, 33.1f),new Vector2(-131.2f, -33.6f)
        };

    // Index 2, labelled circle; the list starts at (-127.8, 0). Its points reach x = 170.6 at
    // (170.6, 34.5), one of the largest x values among the circle lists.
    ArrayList circle3 = new ArrayList() {
         new Vector2(-127.8f, 0),new Vector2(-111.6f, -88.5f),new Vector2(-37.5f, -138.2f),new Vector2(48.5f, -144.2f),new Vector2(123.5f, -97.3f),new Vector2(156, -11.2f),new Vector2(128.7f, 77.7f),new Vector2(61.1f, 132.9f),new Vector2(-24.7f, 130.1f),new Vector2(-93.8f, 75.2f),new Vector2(-123.9f, -13.7f),new Vector2(-126.8f, 5.4f),new Vector2(-123.1f, -51.5f),new Vector2(-63.3f, -120.6f),new Vector2(18.1f, -152.1f),new Vector2(102, -129.9f),new Vector2(156.3f, -57.7f),new Vector2(170.6f, 34.5f),new Vector2(115.1f, 105.2f),new Vector2(37.9f, 147.9f),new Vector2(-44.9f, 125.5f),new Vector2(-104.2f, 56.3f),new Vector2(-129.4f, -32.9f),new Vector2(-74.1f, 20.6f),new Vector2(-52.5f, -63.8f),new Vector2(30.8f, -86.4f),new Vector2(101.4f, -45.7f),new Vector2(114.1f, 47.5f),new Vector2(69.2f, 123.5f),new Vector2(-16.3f, 117.9f),new Vector2(-86.1f, 62.6f),new Vector2(-93.4f, -28.9f)
        };
    // Index 3, labelled circle, starting at (-112.7, 0); this is the nearest start to the origin
    // among the five circle lists.
    ArrayList circle4 = new ArrayList() {
        new Vector2(-112.7f, 0),new Vector2(-69.2f, -101.3f),new Vector2(38, -130),new Vector2(129.9f, -64.1f),new Vector2(130.1f, 53.5f),new Vector2(45.9f, 126.4f),new Vector2(-60.1f, 96.4f),new Vector2(-108.7f, -10.9f),new Vector2(-115.1f, 2.4f),new Vector2(-62.3f, -98.8f),new Vector2(42.6f, -133.2f),new Vector2(135, -70.8f),new Vector2(153.2f, 46.3f),new Vector2(68.8f, 124.1f),new Vector2(-37.6f, 116.7f),new Vector2(-106.3f, 21.7f),new Vector2(-67.3f, 18.3f),new Vector2(-26.9f, -66.6f),new Vector2(81.2f, -60.1f),new Vector2(103.8f, 56),new Vector2(22.4f, 119.1f),new Vector2(-73.8f, 61.1f),new Vector2(-104.9f, -6),new Vector2(-134.7f, -54),new Vector2(-56.9f, -136.7f),new Vector2(53.8f, -152.4f),new Vector2(146.7f, -91.2f),new Vector2(165.3f, 27.5f),new Vector2(85.2f, 110.6f),new Vector2(-20.8f, 147.6f),new Vector2(-113.9f, 84),new Vector2(-130.8f, -35.7f)
        };
    // Index 4, the last circle entry; the next index starts the lineDown group. It begins at
    // (-113.9, 0) and reaches y = -156.9 at (-5.7, -156.9).
    ArrayList circle5 = new ArrayList() {
        new Vector2(-113.9f, 0),new Vector2(-46.8f, -118.5f),new Vector2(87.7f, -112.8f),new Vector2(147.2f, 16.9f),new Vector2(59.9f, 128.3f),new Vector2(-71, 90.9f),new Vector2(-115.5f, -42.5f),new Vector2(-97.6f, -62.3f),new Vector2(20.2f, -138.7f),new Vector2(139.6f, -71.6f),new Vector2(144, 73.6f),new Vector2(21.3f, 143.1f),new Vector2(-89.8f, 58.1f),new Vector2(-76, 10.1f),new Vector2(-12.4f, -72.1f),new Vector2(103.2f, -23.5f),new Vector2(72.7f, 117.2f),new Vector2(-57.9f, 82.6f),new Vector2(-107.2f, -5.1f),new Vector2(-125.9f, -83.7f),new Vector2(-5.7f, -156.9f),new Vector2(128.9f, -124.8f),new Vector2(172.2f, 17.7f),new Vector2(74.9f, 123.1f),new Vector2(-59, 138.8f),new Vector2(-127.8f, 16.1f),new Vector2(-87.9f, 39.2f),new Vector2(-35.6f, -91.3f),new Vector2(98.1f, -84.6f),new Vector2(95.1f, 56.5f),new Vector2(-31.9f, 101.2f),new Vector2(-103.3f, -25.2f)
        };  

    // Index 5, labelled lineDown, with 32 points. Here x rises steadily from -150.2 to 149.8 in
    // steps of about 9.7, for example -150.2 to -140.5, while y wanders between -121.1 and 178.9.
    ArrayList lineDown = new ArrayList() {
        new Vector2(-150.2f, 0),new Vector2(-140.5f, 24.7f),new Vector2(-130.8f, 49.3f),new Vector2(-121.1f, 27),new Vector2(-111.5f, -9),new Vector2(-101.8f, -45),new Vector2(-92.2f, -68.1f),new Vector2(-82.5f, -85.8f),new Vector2(-72.8f, -103.5f),new Vector2(-63.1f, -121.1f),new Vector2(-53.4f, -117.9f),new Vector2(-43.6f, -113.2f),new Vector2(-33.9f, -108.5f),new Vector2(-24.2f, -103.8f),new Vector2(-14.5f, -87.5f),new Vector2(-4.8f, -70.6f),new Vector2(4.9f, -53.6f),new Vector2(14.6f, -32.6f),new Vector2(24.2f, -7.9f),new Vector2(33.9f, 16.7f),new Vector2(43.6f, 40.4f),new Vector2(53.3f, 56.8f),new Vector2(63, 73.1f),new Vector2(72.7f, 89.5f),new Vector2(82.4f, 80.4f),new Vector2(92.1f, 69.5f),new Vector2(101.8f, 74.3f),new Vector2(111.5f, 86.2f),new Vector2(121.2f, 81.7f),new Vector2(130.9f, 77.6f),new Vector2(140.6f, 102.2f),new Vector2(149.8f, 178.9f)
        };      
    // Index 6, labelled lineDown. It starts at the same point as index 5, (-150.2, 0), and ends at
    // (149.8, 9.3), matching that list's final x of 149.8.
    ArrayList lineDown2 = new ArrayList() {
        new Vector2(-150.2f, 0),new Vector2(-120.7f, 19.2f),new Vector2(-91.2f, -34),new Vector2(-61.7f, -62.3f),new Vector2(-32.1f, -50.8f),new Vector2(-2.5f, -24.3f),new Vector2(27, 16.9f),new Vector2(56.5f, 58.5f),new Vector2(86.1f, 74.4f),new Vector2(115.7f, 82.8f),new Vector2(145.2f, 96.8f),new Vector2(132.2f, 128.1f),new Vector2(102.6f, 109.4f),new Vector2(73.1f, 90.6f),new Vector2(43.5f, 71.8f),new Vector2(13.9f, 53),new Vector2(-15.7f, 34.3f),new Vector2(-45.2f, 15.5f),new Vector2(-74.8f, -3.3f),new Vector2(-104.4f, -22.1f),new Vector2(-134f, -40.9f),new Vector2(-144.2f, -37.9f),new Vector2(-114.7f, 9.7f),new Vector2(-85.1f, 3.6f),new Vector2(-55.6f, -1.2f),new Vector2(-26f, -19.3f),new Vector2(3.6f, -27.4f),new Vector2(33, -87.5f),new Vector2(62.4f, -159.8f),new Vector2(91.9f, -171.9f),new Vector2(121.5f, -131.5f),new Vector2(149.8f, 9.3f)
        };      
    // Index 7, labelled lineDown; TemplateNames[7] is "lineDown", which is how a match at this
    // index maps to its label. The list starts at (-128, 0) and ends at (172, 115.1).
    ArrayList lineDown3 = new ArrayList() {
         new Vector2(-128, 0),new Vector2(-88.2f, -26.9f),new Vector2(-48.3f, -55.3f),new Vector2(-8.3f, -65.5f),new Vector2(31.8f, -67),new Vector2(71.9f, -82.7f),new Vector2(105.8f, -83.5f),new Vector2(65.7f, -71.4f),new Vector2(25.7f, -59.4f),new Vector2(-14.4f, -47.3f),new Vector2(-54.5f, -35.2f),new Vector2(-94.6f, -23.2f),new Vector2(-127.4f, -12.1f),new Vector2(-87.3f, -19.4f),new Vector2(-47.4f, -43.5f),new Vector2(-7.5f, -69.1f),new Vector2(31.9f, -120.9f),new Vector2(71.8f, -141.7f),new Vector2(100.1f, -109.5f),new Vector2(60.8f, -58),new Vector2(21.4f, -6.4f),new Vector2(-17.9f, 45.1f),new Vector2(-57.3f, 96.7f),new Vector2(-96.6f, 148.2f),new Vector2(-103, 158.3f),new Vector2(-63.3f, 122.4f),new Vector2(-23.2f, 105.9f),new Vector2(16.9f, 101.1f),new Vector2(57, 102.7f),new Vector2(97.1f, 104.2f),new Vector2(137.2f, 98.3f),new Vector2(172, 115.1f)
        };      
    // Index 8, labelled lineDown, starting at (-140.2, 0) and ending at (126.8, 18.7).
    ArrayList lineDown4 = new ArrayList() {
         new Vector2(-140.2f, 0),new Vector2(-86.4f, -44.3f),new Vector2(-32.3f, -74.7f),new Vector2(22, -82.4f),new Vector2(76.2f, -110),new Vector2(64.3f, -93.1f),new Vector2(10, -72),new Vector2(-44.2f, -51),new Vector2(-98.5f, -29.9f),new Vector2(-133.9f, -13),new Vector2(-79.7f, -34.8f),new Vector2(-25.6f, -75.6f),new Vector2(27.7f, -145.3f),new Vector2(81.7f, -151.6f),new Vector2(53.5f, -80.9f),new Vector2(0.2f, -4.5f),new Vector2(-53, 72),new Vector2(-106.2f, 148.4f),new Vector2(-103.4f, 148),new Vector2(-49.5f, 107),new Vector2(4.9f, 94.2f),new Vector2(59.2f, 92.8f),new Vector2(113.5f, 84.7f),new Vector2(159.8f, 96.4f),new Vector2(105.4f, 80.9f),new Vector2(51.1f, 65.4f),new Vector2(-3.2f, 50),new Vector2(-57.5f, 34.5f),new Vector2(-35.1f, 18.1f),new Vector2(19, -14.9f),new Vector2(73.3f, -33),new Vector2(126.8f, 18.7f)
        };      
    // Index 9, the last lineDown entry; index 10 starts the lShape group. It begins at (-136.8, 0)
    // and ends at (89, 100.7).
    ArrayList lineDown5 = new ArrayList() {
        new Vector2(-136.8f, 0),new Vector2(-68.7f, -53.5f),new Vector2(0.3f, -80.9f),new Vector2(69.1f, -110.6f),new Vector2(60.6f, -100.1f),new Vector2(-8.3f, -68.5f),new Vector2(-77.2f, -37),new Vector2(-133.8f, -9.6f),new Vector2(-65, -43.9f),new Vector2(3.1f, -101.4f),new Vector2(71.2f, -153.1f),new Vector2(53.1f, -89.2f),new Vector2(-14, -8.2f),new Vector2(-81.2f, 72.8f),new Vector2(-105.7f, 104.2f),new Vector2(-37.3f, 54.5f),new Vector2(31.7f, 34.2f),new Vector2(100.8f, 18.5f),new Vector2(163.2f, 12.9f),new Vector2(94, 11.7f),new Vector2(24.8f, 10.5f),new Vector2(-44.4f, 9.3f),new Vector2(-26.8f, -9.4f),new Vector2(41.9f, -48.8f),new Vector2(110.6f, -43.8f),new Vector2(79.6f, 0.7f),new Vector2(11.1f, 50.6f),new Vector2(-57.3f, 100.6f),new Vector2(-118.2f, 146.9f),new Vector2(-49.3f, 122.7f),new Vector2(19.9f, 107.3f),new Vector2(89, 100.7f)
        };      
    // Index 10, labelled lShape, with 32 points. Over the first 19 points x climbs from -183.2 to
    // 56.3 while y falls to -90.6. After that x grows only from 65.5 to 116.8 while y rises to
    // 209.4, the largest y value in the whole library.
    ArrayList lShape = new ArrayList() {
        new Vector2(-183.2f, 0),new Vector2(-170.2f, -7.4f),new Vector2(-156.9f, -12.7f),new Vector2(-143.6f, -18),new Vector2(-130.2f, -22.1f),new Vector2(-116.9f, -27.5f),new Vector2(-103.5f, -32.2f),new Vector2(-90.1f, -36.1f),new Vector2(-76.6f, -39),new Vector2(-63, -41.9f),new Vector2(-49.5f, -45.1f),new Vector2(-36.1f, -48.5f),new Vector2(-22.7f, -52.9f),new Vector2(-9.4f, -58.1f),new Vector2(4, -62.6f),new Vector2(17.2f, -68.7f),new Vector2(30.4f, -75.2f),new Vector2(43.4f, -82.8f),new Vector2(56.3f, -90.6f),new Vector2(65.5f, -81.6f),new Vector2(70.9f, -58.2f),new Vector2(75.6f, -34.2f),new Vector2(80.3f, -10.1f),new Vector2(84.6f, 14.2f),new Vector2(88.9f, 38.5f),new Vector2(93, 62.8f),new Vector2(96.5f, 87.6f),new Vector2(100, 112.3f),new Vector2(105.1f, 136),new Vector2(109.7f, 160),new Vector2(113.4f, 184.7f),new Vector2(116.8f, 209.4f)
        };      
    // Index 11, labelled lShape, starting at (-176.8, 0). It reaches y = 157.1 at (105.5, 157.1)
    // and y = -142.9 at (54.4, -142.9).
    ArrayList lShape2 = new ArrayList() {
        new Vector2(-176.8f, 0),new Vector2(-140.6f, -14.8f),new Vector2(-104, -26.6f),new Vector2(-67, -35.2f),new Vector2(-29.9f, -43.2f),new Vector2(6.7f, -54.6f),new Vector2(42.9f, -69.4f),new Vector2(74, -71.4f),new Vector2(88, -16.6f),new Vector2(100.2f, 39.4f),new Vector2(110.7f, 96.1f),new Vector2(123.2f, 151.7f),new Vector2(105.5f, 157.1f),new Vector2(71.5f, 132.3f),new Vector2(37.6f, 107.5f),new Vector2(3.6f, 82.8f),new Vector2(-30.4f, 58),new Vector2(-64.3f, 33.2f),new Vector2(-98.3f, 8.4f),new Vector2(-132.2f, -16.4f),new Vector2(-159.3f, -40.3f),new Vector2(-122.9f, -54),new Vector2(-86.4f, -66.9f),new Vector2(-50.2f, -81.7f),new Vector2(-14, -96.4f),new Vector2(20.3f, -119.2f),new Vector2(54.4f, -142.9f),new Vector2(66.5f, -96),new Vector2(78.1f, -39.7f),new Vector2(89.4f, 16.6f),new Vector2(99.3f, 73.6f),new Vector2(104.4f, 128.5f)
        };           
    // Index 12, labelled lShape. As a worked lookup, Templates[12] is this list and
    // TemplateNames[12] is "lShape". It starts at (-166.4, 0).
    ArrayList lShape3 = new ArrayList() {
        new Vector2(-166.4f, 0),new Vector2(-110.2f, -25.5f),new Vector2(-53.2f, -45.1f),new Vector2(4, -64.2f),new Vector2(59.8f, -92.4f),new Vector2(94.1f, -41.3f),new Vector2(114, 56.1f),new Vector2(133.6f, 153.4f),new Vector2(99.9f, 151.6f),new Vector2(46.6f, 110.4f),new Vector2(-6.7f, 69.2f),new Vector2(-60.1f, 27.9f),new Vector2(-113.4f, -13.3f),new Vector2(-138.8f, -50.5f),new Vector2(-82.6f, -76.8f),new Vector2(-26.6f, -104.9f),new Vector2(27.4f, -141.4f),new Vector2(69.6f, -146.6f),new Vector2(88, -48.4f),new Vector2(105.8f, 50.2f),new Vector2(106.9f, 128.6f),new Vector2(50.8f, 101.6f),new Vector2(-5.3f, 74.7f),new Vector2(-61.5f, 47.8f),new Vector2(-117.6f, 20.9f),new Vector2(-149.1f, -11.3f),new Vector2(-93.2f, -39.4f),new Vector2(-37.4f, -68.1f),new Vector2(15.6f, -109.6f),new Vector2(50.1f, -69.4f),new Vector2(68, 29.2f),new Vector2(87.7f, 126.5f)
        };      
    // Index 13, labelled lShape, starting at (-164.3, 0) and ending at (135.7, 159.3).
    ArrayList lShape4 = new ArrayList() {
        new Vector2(-164.3f, 0),new Vector2(-85.2f, -24.3f),new Vector2(-4.8f, -40.6f),new Vector2(73.6f, -69.1f),new Vector2(105.2f, 26),new Vector2(130.6f, 128.9f),new Vector2(66.9f, 100.1f),new Vector2(-7.1f, 55.2f),new Vector2(-81.1f, 10.3f),new Vector2(-146.3f, -33.7f),new Vector2(-67.1f, -58.4f),new Vector2(11, -88.2f),new Vector2(70.2f, -94.5f),new Vector2(95.1f, 8.7f),new Vector2(105.2f, 101.7f),new Vector2(27, 71.7f),new Vector2(-51.1f, 41.6f),new Vector2(-129.3f, 11.6f),new Vector2(-111.1f, -20.9f),new Vector2(-32.7f, -49),new Vector2(39.8f, -81.3f),new Vector2(64.4f, 21.9f),new Vector2(64.9f, 88.7f),new Vector2(-10.5f, 48.2f),new Vector2(-86, 7.7f),new Vector2(-161.4f, -32.8f),new Vector2(-93, -68),new Vector2(-16.6f, -104.9f),new Vector2(58.5f, -140.7f),new Vector2(86.7f, -39),new Vector2(112.6f, 63.8f),new Vector2(135.7f, 159.3f)
        };      
    // Index 14, the last lShape entry; index 15 starts the triangle group. It begins at (-164.8,
    // 0) and ends at (135.2, 165.1).
    ArrayList lShape5 = new ArrayList() {
        new Vector2(-164.8f, 0),new Vector2(-59.4f, -31.4f),new Vector2(46.3f, -61.5f),new Vector2(104.2f, 21.2f),new Vector2(114.9f, 121.6f),new Vector2(15.6f, 64.5f),new Vector2(-83.6f, 7.4f),new Vector2(-119, -43.3f),new Vector2(-14.4f, -80.1f),new Vector2(68.3f, -94.3f),new Vector2(102.2f, 41.3f),new Vector2(49.2f, 74.7f),new Vector2(-55.3f, 37.3f),new Vector2(-158.9f, -0.8f),new Vector2(-55.6f, -41.2f),new Vector2(39.4f, -78.6f),new Vector2(73.1f, 57.1f),new Vector2(9, 54.5f),new Vector2(-92.1f, 3.2f),new Vector2(-139.5f, -46.1f),new Vector2(-38.4f, -97.1f),new Vector2(57.6f, -134.9f),new Vector2(96.2f, -1.5f),new Vector2(133.6f, 132.3f),new Vector2(54.8f, 103.3f),new Vector2(-44.2f, 45.4f),new Vector2(-143.2f, -12.4f),new Vector2(-103.6f, -54.4f),new Vector2(-1.8f, -103.1f),new Vector2(69.6f, -91.6f),new Vector2(104.5f, 43.6f),new Vector2(135.2f, 165.1f)
        };      
    // Index 15, labelled triangle, with 32 points. Over the first 12 points x and y rise together
    // from (-176.7, 0) to (123.3, 151). The next 11 points hold x between about 51.7 and 112.6
    // while y falls to -147.8, and the list ends back at (-166.6, -26.2).
    ArrayList triangle = new ArrayList() {
        new Vector2(-176.7f, 0),new Vector2(-147.3f, 9.5f),new Vector2(-119.2f, 22.1f),new Vector2(-91.5f, 35.2f),new Vector2(-64, 48.6f),new Vector2(-36.9f, 62.8f),new Vector2(-10.6f, 78.2f),new Vector2(15.5f, 93.8f),new Vector2(42.8f, 107.7f),new Vector2(69.9f, 121.7f),new Vector2(96.1f, 137.1f),new Vector2(123.3f, 151),new Vector2(112.6f, 129.8f),new Vector2(100.8f, 103.4f),new Vector2(91, 76.4f),new Vector2(84.6f, 48.5f),new Vector2(80.8f, 20.2f),new Vector2(76.8f, -8),new Vector2(72.4f, -36.2f),new Vector2(65.6f, -64),new Vector2(57.7f, -91.7f),new Vector2(51.7f, -119.6f),new Vector2(53.3f, -147.8f),new Vector2(43.4f, -149),new Vector2(18.5f, -131.8f),new Vector2(-7.9f, -116.6f),new Vector2(-34.4f, -101.4f),new Vector2(-61, -86.5f),new Vector2(-87, -70.8f),new Vector2(-113.1f, -55.1f),new Vector2(-140.6f, -41.5f),new Vector2(-166.6f, -26.2f)
        };      
    // Index 16, labelled triangle, starting at (-161, 0). It holds the smallest x value in the
    // library, -187.4, at its last point (-187.4, -11.8).
    ArrayList triangle2 = new ArrayList() {
        new Vector2(-161, 0),new Vector2(-103.6f, 21.2f),new Vector2(-48.3f, 46.8f),new Vector2(4.6f, 75.9f),new Vector2(58.9f, 103),new Vector2(112.4f, 131),new Vector2(94.7f, 89.9f),new Vector2(78.7f, 36.4f),new Vector2(70.3f, -18.8f),new Vector2(56.6f, -73),new Vector2(46.4f, -127.6f),new Vector2(19.7f, -122.3f),new Vector2(-32.5f, -92),new Vector2(-84.5f, -61.5f),new Vector2(-137.7f, -32.7f),new Vector2(-154, -0.5f),new Vector2(-98.9f, 25.4f),new Vector2(-44.3f, 52),new Vector2(6.3f, 84.2f),new Vector2(57.1f, 116.4f),new Vector2(105.8f, 150.9f),new Vector2(112.6f, 126.1f),new Vector2(102.8f, 71.1f),new Vector2(96.4f, 15.8f),new Vector2(87.3f, -39.2f),new Vector2(77, -94),new Vector2(74.8f, -149.1f),new Vector2(27, -124.1f),new Vector2(-25.5f, -94.4f),new Vector2(-78.3f, -65.1f),new Vector2(-133.8f, -40.1f),new Vector2(-187.4f, -11.8f)
        };      
    // Index 17, labelled triangle, starting at (-156, 0) and ending at (-165.1, 16.4).
    ArrayList triangle3 = new ArrayList() {
        new Vector2(-156, 0),new Vector2(-71.2f, 31.7f),new Vector2(9.4f, 72.3f),new Vector2(90.5f, 111.9f),new Vector2(83.7f, 67.3f),new Vector2(62.9f, -16.5f),new Vector2(39.4f, -99.8f),new Vector2(12.3f, -131.7f),new Vector2(-62, -81.5f),new Vector2(-137.1f, -32.5f),new Vector2(-118.2f, 13.4f),new Vector2(-36.2f, 51.3f),new Vector2(40.2f, 98.6f),new Vector2(114.2f, 149),new Vector2(97.6f, 69.9f),new Vector2(82.8f, -15.3f),new Vector2(64.4f, -99.7f),new Vector2(38.9f, -146.9f),new Vector2(-35.8f, -97.1f),new Vector2(-113.3f, -51.7f),new Vector2(-173.7f, -3.8f),new Vector2(-93.4f, 35.9f),new Vector2(-12.1f, 75.3f),new Vector2(67.3f, 118.1f),new Vector2(126.3f, 153.1f),new Vector2(110.3f, 68.2f),new Vector2(96.7f, -17.2f),new Vector2(84.9f, -102.7f),new Vector2(53.9f, -134.2f),new Vector2(-14.3f, -76.8f),new Vector2(-87.3f, -24.9f),new Vector2(-165.1f, 16.4f)
        };      
    // Index 18, labelled triangle, starting at (-151.7, 0) and ending at (-186.8, 9.7).
    ArrayList triangle4 = new ArrayList() {
        new Vector2(-151.7f, 0),new Vector2(-40.5f, 51.1f),new Vector2(65.6f, 113.7f),new Vector2(76.1f, 66.4f),new Vector2(51.4f, -60.5f),new Vector2(22.5f, -151.9f),new Vector2(-75.8f, -76),new Vector2(-147.5f, -1.8f),new Vector2(-38.9f, 55.6f),new Vector2(62.2f, 127.2f),new Vector2(98.2f, 106.7f),new Vector2(78.4f, -21.4f),new Vector2(56.8f, -148.9f),new Vector2(-21, -115.2f),new Vector2(-124.1f, -47.5f),new Vector2(-126.8f, 22.2f),new Vector2(-18.7f, 80.9f),new Vector2(84.8f, 148.1f),new Vector2(110.1f, 108.4f),new Vector2(92.7f, -20.1f),new Vector2(78.1f, -148.9f),new Vector2(1.4f, -95.8f),new Vector2(-95.9f, -18.4f),new Vector2(-131.7f, 10.1f),new Vector2(-26.6f, 71.9f),new Vector2(72.5f, 146.6f),new Vector2(113.2f, 116.7f),new Vector2(108.7f, -12.8f),new Vector2(93.7f, -141.1f),new Vector2(12.3f, -119.8f),new Vector2(-92.8f, -55.3f),new Vector2(-186.8f, 9.7f)
        };      
    // Index 19, the last entry in both lists. It begins at (-163.7, 0); the blank line before the
    // closing brace adds no element.
    ArrayList triangle5 = new ArrayList() {
      new Vector2(-163.7f, 0),new Vector2(-21.6f, 56.4f),new Vector2(107.7f, 114.7f),new Vector2(59.3f, -16.7f),new Vector2(30.2f, -144.6f),new Vector2(-94.5f, -61),new Vector2(-122.7f, 14.1f),new Vector2(12.9f, 82.1f),new Vector2(106.3f, 119.6f),new Vector2(79.1f, -17.9f),new Vector2(57, -154.9f),new Vector2(-70, -74.7f),new Vector2(-177.7f, -0.4f),new Vector2(-39.4f, 62.7f),new Vector2(94, 134.4f),new Vector2(106.5f, 60.5f),new Vector2(86.4f, -78),new Vector2(22.5f, -105.7f),new Vector2(-100.2f, -19.7f),new Vector2(-121.3f, 14.3f),new Vector2(9.8f, 88.3f),new Vector2(122.3f, 145.1f),new Vector2(110.7f, 6.1f),new Vector2(93.2f, -132.2f),new Vector2(-21.9f, -91.3f),new Vector2(-154.8f, -18.6f),new Vector2(-120.2f, 44.8f),new Vector2(28.3f, 86.1f),new Vector2(97.4f, 30.3f),new Vector2(103.4f, -109),new Vector2(5, -56.5f),new Vector2(-123.8f, 21.7f)

        };  

     // Wraps the twenty lists in an array so that the ArrayList(ICollection) constructor copies
     // them in the order written. Indexes 0 to 4 are the circle lists, 5 to 9 lineDown, 10 to 14
     // lShape, and 15 to 19 triangle. Adding, removing or reordering an entry here shifts every
     // later index, and TemplateNames must then change in exactly the same way to stay aligned.
     Templates = new ArrayList(new ArrayList[] {
        circle,circle2,circle3,circle4,circle5,lineDown,lineDown2,lineDown3,lineDown4,lineDown5,lShape,lShape2, lShape3, lShape4, lShape5, triangle, triangle2, triangle3, triangle4,triangle5
     });

    // Twenty labels matching the twenty entries above one for one; Count is 20 for both lists. A
    // new point list needs its label inserted at the same position, for example a sixth circle
    // placed after circle5 needs another "circle" after the fifth one here, or every later label
    // would name the wrong list.
    TemplateNames = new ArrayList(new String[]{"circle","circle","circle","circle","circle","lineDown","lineDown","lineDown","lineDown","lineDown","lShape","lShape","lShape","lShape","lShape","triangle","triangle","triangle","triangle","triangle"});
    }
}
