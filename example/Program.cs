// The start: plays the game's scenes in order through Scenes and prints what came of each job.
using System;
using UnityEngine;
using static Scenes;

Scene("Scanner");
Console.WriteLine("2 scan: " + Scan());
Scene("Bagging");
Console.WriteLine("1 slide in: " + SlideIn());
Console.WriteLine("3 bag: " + Bag());
Console.WriteLine("5 next: " + NextLevel());
Scene(Application.loadedLevelName);
Console.WriteLine("4 pay: " + Pay());
Scene("Tailor");
Console.WriteLine("8 open: " + Open());
Console.WriteLine("9 pick: " + Pick());
Console.WriteLine("7 change: " + Change());
Console.WriteLine("10 cloth: " + Cloth());
Console.WriteLine("11 sew: " + Sew());
Scene("Jewellery");
Console.WriteLine("13 necklace: " + Necklace());
Console.WriteLine("12 phase: " + Phase());
Console.WriteLine("14 polish: " + Polish());
Console.WriteLine("15 drag: " + DragAndDrop());
Scene("Menu");
Console.WriteLine("6 menu: " + Menu());
