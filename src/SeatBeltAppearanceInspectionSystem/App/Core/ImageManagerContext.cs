/*
 * NewBoard has no body, and UpdateData only queues an empty task on the thread pool.
 */
using System.Threading.Tasks;

namespace SeatBeltAppearanceInspectionSystem.App.Core
{
    public class ImageManagerContext
    {
        public void NewBoard()
        {

        }
 
        internal void UpdateData()
        {
            Task.Run(() =>
            {
            });
        }
    }

}
