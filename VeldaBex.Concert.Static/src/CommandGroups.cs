/*
 * Nested enums name groups of commands, one enum per area of the program. Names such as Sync,
 * Editing and ImportExport recur across enums, but each enum is its own type.
 */
namespace VeldaBex.Concert.Static {
    public static class CommandGroups {
        /// <summary>
        /// Members have no explicit values, so they number from zero in declaration order, and
        /// inserting one shifts those after it.
        /// </summary>
        public enum Home {
            UserManagement,
            DownloadSetting,
            Sync,
            ImportExport,
            PrintReport,
			Tracking,
			Tools,
            About,
            Management
        }

        public enum Editing {
            Adding,
            CopyPaste,
            Deleting,
            Reverting,
            Status,
            Sync,
            Advanced,
            TrackingManagement,
			Bulk,
			Optimization,
			Extension,
			ImportExport,
			ModuleInteractive
        }

		public enum Optimization {
			DownloadSetting,
			Editing,
			Status,
			Confirm,
			Adjust
		}

		public enum Reporting {
			Editing,
			Tools,
			PrintReport
		}

		public enum TrackingAnalysis {
			Management
		}

        public enum ACI {
            ACICompetingWordManagement,
            ACILabelManagement,
            ACIInformation,
            ACISettings,
            ACIRefreshData,
			ACIReporting
        }
    }
}
