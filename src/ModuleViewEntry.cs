/*
 * Yields one new ModuleView as this assembly's only preview module each time it is enumerated.
 */
using FileTypeChecker;
using PNFA.PreviewModuleCommon.Common;
using System.Collections.Generic;

namespace FilePreviewer
{
    public class ModuleViewEntry : PreviewModuleEntryBase
    {
        public override IEnumerable<PreviewModuleBase> GetPreviewModules()
        {
            yield return new ModuleView();
        }
    }
}
