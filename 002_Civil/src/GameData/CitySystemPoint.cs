/*
 * One map coordinate from bigmap_coordinate: SetData copies an id and integer x and y, and it logs
 * any exception instead of throwing.
 */
namespace GameData
{
    public class CitySystemPoint
    {
        public int PointId;
        public int x;
        public int y;


        public void SetData(Bigmap_coordinateData value)
        {
            try
            {
                
                PointId = value.id;
                x = value.x;
                y = value.y;
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError("something wrong in CitySystemNode SetData");
            }
        }


    }
}
