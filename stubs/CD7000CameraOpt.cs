// Stand-in for the EL camera driver (a device): issue 4 fills it.
namespace ELTEST
{
    class CD7000CameraOpt : CCameraOpt
    {
    }
}
