@echo off
rem Copies the program folder to the BratatraB backup folder beside it.
xcopy "%~dp0*.*" "%~dp0..\BratatraB\" /E /I /Y
