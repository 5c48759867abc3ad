#!/bin/sh
# Prepares PELLATRA's run folder (the folder given, else the one this script is in): CFG.FDB built by
# 006's sql/creadb.sh, the plan folder OPT with EDIT.OPT (the plan the start loads), the shape folder
# DAT, the Log folder, the PLC script folder PLC and the archive, network and import/export folders
# that Copy files reads; the database's paths name these folders by their full path,
# links resolved as the program's own folder is (023 tells the shape folder from it).
# Another folder also gets a copy of the optimizer's data (OptyData, which the build puts beside the exe).
set -e
here=$(cd "$(dirname "$0")" && pwd)
cd -P "${1:-$here}"
sh "$here/sql/creadb.sh" .
mkdir -p OPT DAT Log PLC ARCHOPT ARCHDAT NETOPT NETDAT IMPEXP
[ -d OptyData ] || cp -r "$here/OptyData" .
[ -f OPT/EDIT.OPT ] || printf '[P1H1R7D64R57E4t4X2710Y1770Y1770X2710Y2EE0X1F40Y1770]\r\n' > OPT/EDIT.OPT
isql-fb -q -bail -user SYSDBA "$(pwd)/CFG.FDB" <<SQL
UPDATE PELLATRA SET PELLATRAVALUE = '$(pwd)/OPT' WHERE PELLATRAPARAM = 'pathOpt';
UPDATE PELLATRA SET PELLATRAVALUE = '$(pwd)/DAT' WHERE PELLATRAPARAM = 'pathDat';
UPDATE PELLATRA SET PELLATRAVALUE = 'EDIT.OPT' WHERE PELLATRAPARAM = 'nameOpt';
UPDATE PELLATRA SET PELLATRAVALUE = '$(pwd)/' || PELLATRAVALUE WHERE PELLATRAPARAM IN ('pathArchOpt', 'pathArchSag', 'pathOptNet', 'pathDatNet', 'pathInpExp');
COMMIT;
SQL
