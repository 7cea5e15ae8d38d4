@echo off
rem PreLoad step of the migration package
