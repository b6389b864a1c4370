namespace Dorrezo.Evlerio.Module.Medication.Search
{
}
