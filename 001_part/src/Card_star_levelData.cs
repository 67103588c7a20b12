using System;

[Serializable]
public class Card_star_levelData : DataBase
{
}
