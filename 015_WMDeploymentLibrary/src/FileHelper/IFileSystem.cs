/*
 * File-system operations over FilePath values: listing the files under a directory, and copying or
 * deleting a given list of relative paths while reporting to an IProgress.
 */
using System;
using System.Collections.Generic;
using DravaBex.Interfaces;

namespace WMDeploymentLibrary.FileHelper {
    public interface IFileSystem {

        List<FilePath> FindAllFiles(FilePath directory);

        void CopyFiles(FilePath sourcePath, FilePath targetPath, List<FilePath> relativePaths, IProgress progress);

        void DeleteFiles(FilePath sourcePath, List<FilePath> toDelete, IProgress progress);
    }
}
