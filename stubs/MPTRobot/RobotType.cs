// Stand-in of the managed robot library: only the RobotType enum that the client names.
namespace MPTRobot
{
    public enum RobotType
    {
        ROBOT_DISCPUBLISHERII = 1,
        ROBOT_DISCPUBLISHERPRO = 2,
        ROBOT_RACKMOUNT_DPII = 4,
        ROBOT_DISCPUBLISHER_XRP = 5,
        ROBOT_DISCPUBLISHER_SE = 6
    }
}
