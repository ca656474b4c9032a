/*
 * Shared single-space strings, named as the prefix and suffix for combo box text.
 */
using System;

namespace PELVODEX
{
    class EditInfoDialogDef
    {
        static internal String ComboBoxPrefix = " ";
        static internal String ComboBoxSuffix = " ";
    }
}
