/*
 * Where data is kept: Card is 0, the default value, and Backend is 1.
 */
namespace CyriVik;

public enum dorrezoDataStorageLocation
{
	dorrezoDataStorageLocation_Card,
	dorrezoDataStorageLocation_Backend
}
