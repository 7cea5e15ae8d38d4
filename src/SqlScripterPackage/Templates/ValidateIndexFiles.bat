@echo off
rem ValidateIndexFiles step of the migration package
