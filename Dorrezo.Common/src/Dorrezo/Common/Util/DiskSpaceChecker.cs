/*
 * Checks whether the drive holding the temp folder has at least a given number of megabytes free.
 * DiskSpaceValidator converts the megabytes to bytes once, in its constructor, and collects one
 * error message for each failed check. DiskSpaceChecker.Verify runs the validator. On any error it
 * shows the joined messages in a message box, or throws ApplicationException in a non-interactive
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Common.Util
{
    public class DiskSpaceValidator
    {
        private readonly double requiredMegabytes;
        private readonly long requiredBytes;

        public DiskSpaceValidator(double requiredMegabytes)
        {
            this.requiredMegabytes = requiredMegabytes;
            // The byte count is rounded up after the multiplication, so 1.9 MB is kept whole. The checked
            // block throws OverflowException when the byte count exceeds long.
            this.requiredBytes = checked((long)Math.Ceiling(requiredMegabytes * 1024 * 1024));
        }

        public List<string> Validate()
        {
            List<string> errors = new List<string>();
            ValidateCore(errors);
            return errors;
        }

        void ValidateCore(ICollection<string> errors)
        {
            DriveInfo drive = GetTempFolderDrive();
            // For example, 1.5 MB needs 1,572,864 bytes; a drive with fewer free bytes adds one
            // message carrying the drive name and the megabytes as given.
            if (drive.AvailableFreeSpace < requiredBytes)
            {
                errors.Add(string.Format(SR.ErrorNotEnoughDiskSpace, drive.Name, requiredMegabytes));
            }
        }

        static DriveInfo GetTempFolderDrive()
        {
            string tempPath = Path.GetTempPath();
            // For a temp path such as C:\Temp\ the root is "C:\", which DriveInfo accepts.
            string driveName = Path.GetPathRoot(tempPath);
            return new DriveInfo(driveName);
        }
    }

    public static class DiskSpaceChecker
    {
        public static bool Verify(double megabytes)
        {
            DiskSpaceValidator validator = new DiskSpaceValidator(megabytes);
            List<string> errors = validator.Validate();
            if (errors.Count > 0)
            {
                ReportErrors(errors);
                return false;
            }
            return true;
        }

        static void ReportErrors(List<string> errors)
        {
            string message = string.Join("\n\n", errors.ToArray());
            if (Environment.UserInteractive)
            {
                MessageBox.Show(message, SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                throw new ApplicationException(message);
            }
        }
    }
}
